/*
 * Adds an inspector-assigned number label to everything inherited from Bugu00561Menu.
 */
using UnityEngine;


public class Guide01142bMenuBase : Bugu00561Menu {

    [SerializeField]
    protected UILabel TxtNumber;
}
