namespace GameCore
{
	public partial class BL
	{
		/// <summary>One hit of a multi-hit skill within a duel turn.</summary>
		public class SuiseiResult
		{
			public bool isHit;
			public bool isCritical;
			public int damage;
			public int dispDamage;
			public Skill[] invokeDuelSkills;
			public Skill[] invokeDefenderDuelSkills;
		}
	}
}
