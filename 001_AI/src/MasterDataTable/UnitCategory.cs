namespace MasterDataTable
{
	/// <summary>Whose side a character is on.</summary>
	public enum UnitCategory
	{
		player = 1,
		enemy = 2,
	}
}
