using UnityEngine;

/// <summary>
/// The damage and guard handlers have empty bodies, so no effect events act yet.
/// </summary>
public class DuelEffectEvents : MonoBehaviour {

	private NGDuelUnit myUnit;
	private NGDuelUnit enemyUnit;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void GiveDamage(){
	}

	private void GiveGurad(){
	}

}
