/*
 * Base for things the player interacts with: a Player-tagged collider entering runs the subclass's
 * Interact. Start caches the player, its controller and the inventory, hint, sound and HUD
 * managers, so a frame must run before any trigger.
 */
using UnityEngine;

public abstract class Intractable : MonoBehaviour {
	protected GameObject player;
	protected PlayerContoller playerControler;
	protected InventoryManager inventoryManager;
	protected HintManager hintManager;
	protected SoundManager soundMgr;
	protected HUD hud;
	public int keyValue;

	void Start () {
		player = GameObject.FindGameObjectWithTag (Constant.TAG.PLAYER);
		playerControler = player.GetComponent<PlayerContoller> ();
		inventoryManager = FindObjectOfType<InventoryManager> ();
		hintManager = GameObject.FindGameObjectWithTag (Constant.TAG.HINT).GetComponent<HintManager> ();
		soundMgr = FindObjectOfType<SoundManager> ();
		hud = FindObjectOfType<HUD> ();
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag == Constant.TAG.PLAYER)
			Interact ();
	}

	public abstract void Interact ();
}
