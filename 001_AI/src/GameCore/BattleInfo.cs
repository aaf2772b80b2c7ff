using System;

namespace GameCore
{
	/// <summary>The battle to fight: its stage, the helper, the deck and the enemies.</summary>
	public class BattleInfo
	{
		public int stageId;
		public string battleId;
		public SM.PlayerFriend helper;
		public int deckIndex;
		/// <summary>The items the enemies drop: the enemy's id and the reward.</summary>
		public Tuple<int, Reward>[] enemy_items;
		public int[] enemy_ids;
		public bool isStoryEnable;

		public MasterDataTable.BattleStage stage
		{
			get { return MasterData.Row(MasterData.BattleStage, stageId); }
		}
	}
}
