/*
 * Runs an algorithm's options as a coroutine, compares at most option_look_ahead of them, and
 * hands the best first action to a callback. Subclasses supply only getOptions, and GetOptions
 * forwards to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.LinqEx;


namespace AI.Algorithm
{
	/// <summary>
	/// アルゴリズムの基底クラス
	/// </summary>
	public abstract class Base
	{
		private const int option_look_ahead = 1000;// あまり大きすぎると重い
		
		protected Base() { }
		/// <summary>
		/// envを元に、評価が最大である行動を返す
		/// </summary>
		public IEnumerator GetOptimizedUnitAction(BE env, Action<AIUnitAction> callback)
		{
			var options = this.GetOptions(env, env.aiActionUnits.value).Take(option_look_ahead);
			AIUnitAction action = null;
			float best = float.MinValue;
			foreach (var option in options)
			{
				// The strict comparison keeps the earliest option when scores tie. If there are no
				// options, the callback receives null.
				if (best < option.TotalScore)
				{
					action = option.FirstAction;
					best = option.TotalScore;
				}
				// Yielding once per option spreads the search across frames.
				yield return null;
			}
			callback(action);
		}
		
		/// <summary>
		/// ユニットが取りうる行動のオプションを返す
		/// </summary>
		public IEnumerable<Option> GetOptions(BE env, IEnumerable<BE.AIUnit> units)
		{
			return this.getOptions(env, units);
		}
		
		protected abstract IEnumerable<Option> getOptions(BE env, IEnumerable<BE.AIUnit> controllablet_attackers);
	}
}
