/*
 * Start begins an endless patrol: walk to each waypoint in turn at speed units per second, rest
 * restTime seconds, then repeat. Distract starts a separate walk to a point. Each walk sets the
 * animation to WALK while moving and to IDLE on arrival.
 */
using System.Collections;
using UnityEngine;

public class WayPointMovement : MonoBehaviour {
	public Transform[] wayPoints;
	public float speed = 2f;
	public float restTime = 2f;
	NPCAnimationController animationController;

	void Start () {
		animationController = GetComponent<NPCAnimationController> ();
		StartCoroutine (Patrol ());
	}

	IEnumerator Patrol () {
		while (true) {
			foreach (var wayPoint in wayPoints) {
				yield return WalkTo (wayPoint.position);
				yield return new WaitForSeconds (restTime);
			}
		}
	}

	public void Distract (Vector3 point) {
		StartCoroutine (WalkTo (point));
	}

	IEnumerator WalkTo (Vector3 point) {
		animationController.ChangeAnimationState (NPC_STATES.WALK);
		// Exact equality can end this loop because MoveTowards returns the target itself once it
		// is within one step.
		while (transform.position != point) {
			transform.position = Vector3.MoveTowards (transform.position, point, speed * Time.deltaTime);
			yield return null;
		}
		animationController.ChangeAnimationState (NPC_STATES.IDLE);
	}
}
