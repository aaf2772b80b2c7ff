using MasterDataTable;

namespace GameCore
{
	/// <summary>
	/// A duel as the duel scene (battle018_1) plays it: the two units, their attack statuses, the
	/// strikes in order (turns) and how it ended.
	/// </summary>
	public class DuelResult
	{
		public BL.Unit attack;
		public BL.Unit defense;
		public bool isPlayerAttack;
		public AttackStatus attackAttackStatus;
		/// <summary>The counter, or null when the defender cannot strike back.</summary>
		public AttackStatus defenseAttackStatus;
		public bool isColosseum;
		public AttackStatus colosseumNewAAS;
		public AttackStatus colosseumNewDAS;
		/// <summary>The damage each side dealt in all.</summary>
		public int attackDamage;
		public int defenseDamage;
		public int distance;
		public bool isBossBattle;
		public bool isFirstBoss;
		public bool isDieAttack;
		public bool isDieDefense;
		public BL.DuelTurn[] turns;
		public IntimateDuelSupport attackDuelSupport;
	}
}
