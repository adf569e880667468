// Stand-ins for the iTween and GameAnalytics plug-ins: the members the game's scripts call.
using System;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 target;
	float speed;

	// Moves the object there, evenly, over that many seconds of frames.
	public static void MoveTo (GameObject target, Vector3 position, float time) {
		var tween = target.AddComponent<iTween> ();
		tween.target = position;
		tween.speed = Vector3.Distance (target.transform.position, position) / time;
	}

	void Update () => transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
}

public static class GameAnalytics {
	public static void NewDesignEvent (string eventName) => Console.WriteLine ("Design event: " + eventName);
}
