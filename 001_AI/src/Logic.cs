/// <summary>
/// Unit composing fee: 100 per base level per material, plus 3000 per breakthrough material.
/// </summary>
public class Logic
{
	public class unit
	{
		public static int composing_money( int base_unit_level, int material_count, int breakthrough_material_count )
		{
			// Level 10, 3 materials, 1 breakthrough: 3000 + 3000 = 6000.
			return 100 * base_unit_level * material_count + 3000 * breakthrough_material_count;
		}
	}
}
