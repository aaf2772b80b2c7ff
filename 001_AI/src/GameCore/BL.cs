using System.Collections.Generic;
using System.Linq;

namespace GameCore
{
	/// <summary>
	/// The battle: its nested types (Unit, Skill, MagicBullet, Weapon, SkillEffect, SkillEffectList,
	/// Panel, UnitPosition, ForceID, DuelTurn, SuiseiResult, Stage, AIUnit) are the battle's data; BE
	/// derives from it, so BE.Unit and BL.Unit are one type. Its state is the field, the units on
	/// it, the units of each side still to act, and the units as the AI sees them.
	/// </summary>
	public partial class BL
	{
		public BattleInfo battleInfo;
		/// <summary>The field's panels by row and column.</summary>
		public Panel[,] panels;
		/// <summary>Every unit on the field.</summary>
		public ClassValue<List<UnitPosition>> unitPositions = new ClassValue<List<UnitPosition>>(new List<UnitPosition>());
		/// <summary>The units of each side still to act this turn (resetActionList).</summary>
		public ClassValue<List<UnitPosition>> playerActionUnits = new ClassValue<List<UnitPosition>>(new List<UnitPosition>());
		public ClassValue<List<UnitPosition>> enemyActionUnits = new ClassValue<List<UnitPosition>>(new List<UnitPosition>());
		private ClassValue<List<UnitPosition>> neutralActionUnits = new ClassValue<List<UnitPosition>>(new List<UnitPosition>());
		/// <summary>Every unit as the AI sees it, null until the AI is initialized.</summary>
		public ClassValue<List<AIUnit>> aiUnitPositions = new ClassValue<List<AIUnit>>(null);
		/// <summary>The units the AI moves, and those of them still to act.</summary>
		public ClassValue<List<AIUnit>> aiUnits = new ClassValue<List<AIUnit>>(null);
		public ClassValue<List<AIUnit>> aiActionUnits = new ClassValue<List<AIUnit>>(new List<AIUnit>());
		/// <summary>The panels each unit can attack next turn (createDangerAria).</summary>
		private Dictionary<Unit, HashSet<Panel>> dangerAria = new Dictionary<Unit, HashSet<Panel>>();

		public int getFieldWidth()
		{
			return battleInfo.stage.map.width;
		}

		public int getFieldHeight()
		{
			return battleInfo.stage.map.height;
		}

		public Panel getFieldPanel(int row, int column)
		{
			return panels[row, column];
		}

		public Panel getFieldPanel(AIUnit unit)
		{
			return getFieldPanel(unit.row, unit.column);
		}

		/// <summary>The side of a unit: the player's units are the player's, the rest the enemy's.</summary>
		public ForceID getForceID(Unit unit)
		{
			return unit.isPlayerControl ? ForceID.player : ForceID.enemy;
		}

		/// <summary>The side's living units are all to act again.</summary>
		public void resetActionList(ForceID force)
		{
			var list = force == ForceID.player ? playerActionUnits : force == ForceID.enemy ? enemyActionUnits : neutralActionUnits;
			list.value = unitPositions.value.Where(x => x.unit.hp > 0 && getForceID(x.unit) == force).ToList();
		}

		/// <summary>Works out the panels each unit can attack next turn, from where it stands now.</summary>
		public void createDangerAria()
		{
			dangerAria = unitPositions.value.ToDictionary(x => x.unit, x => BattleFuncs.attackPanels(x));
		}

		/// <summary>The panels the unit can attack next turn, as createDangerAria found them.</summary>
		public HashSet<Panel> getDangerAria(Unit unit)
		{
			return dangerAria[unit];
		}

		public AIUnit getAIUnit(Unit unit)
		{
			return aiUnitPositions.value.First(x => x.unitPosition.unit == unit);
		}

		/// <summary>The AI units of the other sides, the unit's targets.</summary>
		public List<AIUnit> getTargetAIUnits(AIUnit unit)
		{
			return aiUnitPositions.value.Where(x => getForceID(x.unitPosition.unit) != getForceID(unit.unitPosition.unit)).ToList();
		}
	}
}
