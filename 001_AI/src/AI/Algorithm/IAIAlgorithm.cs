using System.Collections.Generic;
using GameCore;

namespace AI.Algorithm
{
	/// <summary>
	/// An AI algorithm: the options it sees for the units it moves on the battle it was given.
	/// </summary>
	public interface IAIAlgorithm
	{
		/// <summary>The battle to plan on; before GetOptions.</summary>
		void Init(BL env);

		IEnumerable<Option> GetOptions(IEnumerable<BL.AIUnit> units);
	}
}
