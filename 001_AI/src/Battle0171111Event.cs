using MasterDataTable;
using UnityEngine;

/// <summary>
/// The skill detail dialog (battle017_11_1_1): the skill's name and what it does.
/// </summary>
public class Battle0171111Event : MonoBehaviour
{
    [SerializeField]
    private UILabel TxtSkillname;

    [SerializeField]
    private UILabel TxtSkillexplanation;

    public void setData(BattleskillSkill skill)
    {
        TxtSkillname.SetTextLargeNumber(skill.name);
        TxtSkillexplanation.SetTextLargeNumber(skill.description);
    }
}
