/*
 * Holds inspector-assigned weapon image and rarity sprites plus three untyped object references.
 */
using UnityEngine;

public class Unit004_4Script_WeaponData : MonoBehaviour {
    public UI2DSprite WeaponImage;
    public UI2DSprite WeaponRareLevel;
    public Object Date;
    public Object Categoly;
    public Object Rarety;
}
