namespace GameCore
{
	/// <summary>
	/// The battle: its nested types (Unit, Skill, MagicBullet, Weapon, SkillEffect, SkillEffectList,
	/// Panel, UnitPosition, ForceID, DuelTurn, SuiseiResult, Stage) are the battle's data; BE
	/// derives from it, so BE.Unit and BL.Unit are one type.
	/// </summary>
	public partial class BL
	{
	}
}
