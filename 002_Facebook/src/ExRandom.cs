/*
 * Forwards to UnityEngine.Random; the int Range excludes max, while the float Range includes it.
 */
using System;
using UnityEngine;

public class ExRandom {
	public static float value {
		get { return UnityEngine.Random.value; }
	}
	public static int Range( int min, int max ) {
		return UnityEngine.Random.Range (min, max);
	}
	public static float Range( float min, float max ) {
		return UnityEngine.Random.Range (min, max);
	}
}
