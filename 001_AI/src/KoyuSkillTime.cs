using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps two tables keyed by unit ID, a time and a position vector, both filled with the same six
/// IDs in the constructor.
/// </summary>
public class KoyuSkillTime {

	Dictionary<int, float>	kst;

	Dictionary<int, Vector3>	pst;

	public KoyuSkillTime() {
		kst = new Dictionary<int, float>();
		pst = new Dictionary<int, Vector3>();
		kst.Add( 100113, 9.2f);
		pst.Add( 100113, new Vector3(1f, 0f, 0f));

		kst.Add( 100223, 10f);
		pst.Add( 100223, new Vector3(0f, 0f, 0f));

		kst.Add( 300113, 10.5f);
		pst.Add( 300113, new Vector3(0f, 0f, 0f));

		kst.Add( 200112, 10.3f);
		pst.Add( 200112, new Vector3(0f, 0f, 0f));

		kst.Add( 200413, 9f);
		pst.Add( 200413, new Vector3(0f, 0f, 0f));

		kst.Add( 300532, 11.1401f);
		pst.Add( 300532, new Vector3(1f, 0f, 0f));
	}

	public float getTime( int unitid)
	{
		// For example 100113 gives 9.2, while an ID not in the table gives 14.
		if( kst.ContainsKey( unitid ) ) {
			return kst[unitid];
		}
		return 14f;
	}

	public Vector3 getEnemyPos( int unitid)
	{
		// An ID not in the table gets a zero vector.
		if( pst.ContainsKey( unitid ) ) {
			return pst[unitid];
		}
		return Vector3.zero;
	}

}
