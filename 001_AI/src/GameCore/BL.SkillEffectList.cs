using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MasterDataTable;

namespace GameCore
{
	public partial class BL
	{
		/// <summary>The skill effects on a unit, in the order added.</summary>
		public class SkillEffectList : IEnumerable<SkillEffect>
		{
			private readonly List<SkillEffect> effects = new List<SkillEffect>();

			public void Add(SkillEffect effect)
			{
				effects.Add(effect);
			}

			/// <summary>The effects of the logic.</summary>
			public IEnumerable<SkillEffect> Where(BattleskillEffectLogicEnum logic)
			{
				return effects.Where(x => x.effect.effect_logic == logic);
			}

			public IEnumerator<SkillEffect> GetEnumerator()
			{
				return effects.GetEnumerator();
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	}
}
