/*
 * Scene type whose public menu field is set in the inspector to reach its Help0153Menu.
 */
using UnityEngine;


public class Help0153Scene : NGSceneBase {

    public Help0153Menu menu;
}
