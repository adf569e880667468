/*
 * When a Player-tagged collider enters, this puts the player under automatic control and points
 * the look camera at this checkpoint. Start finds the player controller and hint manager by tag,
 * so a frame must run before any trigger.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour {
	protected PlayerContoller player_control;
	protected HintManager hintManager;

	void Start () {
		player_control = GameObject.FindGameObjectWithTag (Constant.TAG.PLAYER).GetComponent<PlayerContoller> ();
		hintManager = GameObject.FindGameObjectWithTag (Constant.TAG.HINT).GetComponent<HintManager> ();
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == Constant.TAG.PLAYER)
			PerformAction ();
	}

	public virtual void PerformAction () {
		player_control.controller_3D.isAutoControled = true;
		player_control.lookCamCheckPointTransform = transform;
	}
}
