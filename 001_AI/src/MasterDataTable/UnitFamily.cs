namespace MasterDataTable
{
	/// <summary>The families a unit belongs to, which skills may single out (target_family_id).</summary>
	public enum UnitFamily
	{
		human = 1,
		beast = 2,
		flying = 3,
		undead = 4,
	}
}
