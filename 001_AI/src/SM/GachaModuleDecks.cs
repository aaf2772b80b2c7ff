using System;

namespace SM
{
	/// <summary>A deck of a gacha: what can be drawn and the chance of each rarity.</summary>
	[Serializable]
	public class GachaModuleDecks
	{
		public int id;
		public GachaModuleDecksEntities[] entities;
		public GachaModuleDecksProbabilities[] probabilities;
	}
}
