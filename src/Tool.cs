using UnityEngine;

public class Tool : MonoBehaviour {
	protected GameObject player;
	protected PlayerContoller playerControler;

	void Start () {
		player = GameObject.FindGameObjectWithTag (Constant.TAG.PLAYER);
		playerControler = player.GetComponent<PlayerContoller> ();
	}

	// Called at the end of the pick animation.
	public virtual void OnActionCompleted () {
	}
}
