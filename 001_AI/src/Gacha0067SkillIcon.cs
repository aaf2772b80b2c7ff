/*
 * Holds a unit ID. A tap starts the scene's skill dialog for that ID, and Set loads the skill-type
 * icon prefab, clones it under this object, and sets the size and depth of its sprite.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Gacha0067SkillIcon : MonoBehaviour
{
    public Gacha0067Scene Scene;
    public int UnitID;
    public SkillTypeIcon SkillIcon;
    public void IbtnIcon()
    {
        StartCoroutine(Scene.SkillDialog(UnitID));
    }
    public IEnumerator Set()
    {
        var SetSkillPrefab = Res.Icons.SkillTypeIcon.Load<GameObject>();
        yield return SetSkillPrefab.Wait();
        var SetSkill = SetSkillPrefab.Result;
        SkillIcon = SetSkill.Clone(transform).GetComponent<SkillTypeIcon>();
        SkillIcon.iconSprite.width = 60;
        SkillIcon.iconSprite.height = 62;
        SkillIcon.iconSprite.depth = 12;
    }
}
