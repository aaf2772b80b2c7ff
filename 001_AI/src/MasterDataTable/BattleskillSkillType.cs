namespace MasterDataTable
{
	/// <summary>
	/// How a skill is used: a command skill, a release (ougi) skill, or a magic bullet (type 5).
	/// </summary>
	public enum BattleskillSkillType
	{
		command = 1,
		release = 2,
		magic = 5,
	}
}
