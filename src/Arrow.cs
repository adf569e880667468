/*
 * Turns this object each frame to face target, for as long as one is set.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {
	public Transform target;

	void Update () {
		if (target)
			transform.LookAt (target.position);
	}
}
