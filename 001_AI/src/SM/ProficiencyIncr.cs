using System;

namespace SM
{
	/// <summary>What a unit's proficiency with its gear adds to its parameters.</summary>
	[Serializable]
	public class ProficiencyIncr
	{
		public int physical_attack;
		public int magic_attack;
		public int hit;
		public int evasion;
	}
}
