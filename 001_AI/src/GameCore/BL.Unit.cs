using System.Linq;

namespace GameCore
{
	public partial class BL
	{
		/// <summary>
		/// A unit in battle: the player's unit it stands for (playerUnit, a copy for an enemy), its
		/// weapon, skills and magic bullets, and the skill effects on it.
		/// </summary>
		public class Unit
		{
			public int unitId;
			public SM.PlayerUnit playerUnit;
			public int lv;
			public Weapon weapon;
			public bool gearLeftHand;
			public int index;
			public bool friend;
			/// <summary>The release skill, or null.</summary>
			public Skill ougi;
			public Skill[] skills;
			public MagicBullet[] magicBullets;
			public int skillfull_shield;
			public int skillfull_weapon;
			public int hp;
			public bool isPlayerControl;
			public SkillEffectList skillEffects = new SkillEffectList();

			/// <summary>The parameters with the skill effects on the unit.</summary>
			public CalcUnitParameter.BattleParameter_ parameter
			{
				get { return CalcUnitParameter.BattleParameter_.FromBeUnit(this); }
			}

			public MasterDataTable.UnitUnit unit
			{
				get { return MasterData.Row(MasterData.UnitUnit, unitId); }
			}

			public MasterDataTable.UnitJob job
			{
				get { return unit.job; }
			}

			/// <summary>The AI pattern of the unit's job: the formulas its moves and attacks are scored by.</summary>
			public MasterDataTable.BattleAIPattern aiPattern
			{
				get { return MasterData.BattleAIPatternList.First(x => x.job_UnitJob == unit.job_UnitJob); }
			}
		}
	}
}
