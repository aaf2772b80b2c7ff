using System;
using System.Collections.Generic;
using GameCore;

namespace MasterDataTable
{
	/// <summary>
	/// How the AI scores the moves and attacks of a unit of the job: move and attack are
	/// Calculator formulas over the variables of AI.Algorithm.AIScorer's MoveVars and AttackVers.
	/// </summary>
	[Serializable]
	public class BattleAIPattern
	{
		public int ID;
		public string name;
		public int job_UnitJob;
		public string move;
		public string attack;

		/// <summary>The formula the unit's move to a panel is scored by.</summary>
		public Calculator Move(SM.PlayerUnit unit)
		{
			return new Calculator(move);
		}

		/// <summary>The formula the unit's attack from a panel is scored by.</summary>
		public Calculator Attack(SM.PlayerUnit unit)
		{
			return new Calculator(attack);
		}

		public static BattleAIPattern Parse(List<object> row)
		{
			return new BattleAIPattern
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				job_UnitJob = (int)(long)row[2],
				move = (string)row[3],
				attack = (string)row[4]
			};
		}
	}
}
