/*
 * Scene class adding no members to the base scene class.
 */
using UnityEngine;

public class Transfer0126Scene : NGSceneBase {
}
