using MasterDataTable;

/// <summary>
/// The icon of how a skill is used: command, release or magic.
/// </summary>
public class SkillTypeIcon : SpriteIcon
{
    public void Init(BattleskillSkillType type)
    {
        SetSprite("Icons/SkillType/" + type);
    }
}
