/*
 * Adds an inspector-assigned number label to everything inherited from Bugu00561Menu.
 */
using UnityEngine;


public class Guide01142cMenuBase : Bugu00561Menu {

    [SerializeField]
    protected UILabel TxtNumber;
}
