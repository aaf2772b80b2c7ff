/*
 * Base holding seven Inspector-set labels: a character name, a README text, a skill name and four
 * skill-effect lines. It has no handlers.
 */
using GameCore;
using GameCore.Judgement;
using UnityEngine;

public class Quest02029MenuBase : NGMenuBase
{
    [SerializeField]
    protected UILabel TxtCharacterName;

    [SerializeField]
    protected UILabel TxtREADME;

    [SerializeField]
    protected UILabel TxtSkillName;

    [SerializeField]
    protected UILabel TxtSkilleffec03;

    [SerializeField]
    protected UILabel TxtSkilleffect01;

    [SerializeField]
    protected UILabel TxtSkilleffect02;

    [SerializeField]
    protected UILabel TxtSkilleffect04;
}
