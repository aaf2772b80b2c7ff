using System;

namespace SM
{
	/// <summary>One draw of a gacha and the deck it draws from.</summary>
	[Serializable]
	public class GachaModuleGacha
	{
		public int deck_id;
	}
}
