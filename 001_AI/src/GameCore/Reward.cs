/*
 * Holds one serializable reward: a reward type, an id and a quantity, set in the constructor and
 * exposed read-only, with fields Unity serializes through SerializeField.
 */
using UnityEngine;
using System;

namespace GameCore {
[Serializable]
public class Reward {
	[SerializeField] MasterDataTable.CommonRewardType type;
	[SerializeField] int id;
	[SerializeField] int quantity;

	public Reward(MasterDataTable.CommonRewardType type, int id, int quantity) {
		this.type = type;
		this.id = id;
		this.quantity = quantity;
	}

	public MasterDataTable.CommonRewardType Type {
		get{ return type;}
	}

	public int Id {
		get{ return id;}
	}

	public int Quantity {
		get{ return quantity;}
	}
}
}
