using System;

namespace SM
{
	/// <summary>The chance, in percent, of drawing a rarity from a deck.</summary>
	[Serializable]
	public class GachaModuleDecksProbabilities
	{
		public int rarity_id;
		public float probability;
	}
}
