namespace MasterDataTable
{
	/// <summary>Whether a gear's power goes to physical or to magic attack.</summary>
	public enum GearAttackType
	{
		physical = 1,
		magic = 2,
	}
}
