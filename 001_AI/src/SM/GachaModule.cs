using System;

namespace SM
{
	/// <summary>A gacha: its draws (gacha), the decks they draw from and the featured new entities.</summary>
	[Serializable]
	public class GachaModule
	{
		public GachaModuleGacha[] gacha;
		public GachaModuleDecks[] decks;
		public GachaModuleNewentity[] newentity;
	}
}
