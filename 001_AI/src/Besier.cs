/*
 * Moves a float linearly from a start to an end value as time passed to Update adds up, clamped at
 * the duration.
 */
using UnityEngine;

public class Besier
{
	float	from;
	float	to;
	float	currentTime;
	float	endTime;

	public Besier(float f, float e, float t ) {
		currentTime = 0f;

		from = f;
		to = e;
		endTime = t;
	}

	public void Update( float time ) {
		currentTime += time;
		if( currentTime > endTime ) {
			currentTime = endTime;
		}
	}	
	public float value {
		get {
			if( currentTime > endTime ) {
				currentTime = endTime;
			}
			// E.g. 0 to 10 over 2 seconds: 0.5 elapsed gives a fraction of 0.25 and a value of
			// 2.5.
			return Mathf.Lerp( from, to, currentTime / endTime );
		}
	}
	public bool isEnd {
		get {
			if( currentTime >= endTime ) {
				return true;
			}
			return false;
		}
	}


}
