/*
 * Awake stores the component, cast to T, in static I, so the last one awakened wins.
 */
using UnityEngine;

public class ALRORIOSingleton<T> : MonoBehaviour where T : MonoBehaviour {

	public static T I;

	void Awake () {
		I = this as T;
	}
}
