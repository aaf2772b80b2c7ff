namespace GameCore
{
	/// <summary>
	/// One way a unit can attack another: with its weapon, or with a magic bullet (isMagic), its
	/// duel parameters, the displayed attack and the number of strikes.
	/// </summary>
	public class AttackStatus
	{
		public CalcUnitParameter.BeforeDuelParameter duelParameter;
		public BL.MagicBullet magicBullet;
		public bool isMagic;

		/// <summary>The displayed attack, magic or physical as the attack is.</summary>
		public int attack
		{
			get { return isMagic ? duelParameter.DisplayMagicAttack : duelParameter.DisplayPhysicalAttack; }
		}

		public int attackCount
		{
			get { return duelParameter.AttackCount; }
		}
	}
}
