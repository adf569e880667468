/*
 * A level-select button that compares its index with the stored unlock index each time it is
 * enabled. A lower index is unlocked, an equal one is marked as the current level, and a higher
 * one is locked and cannot be clicked.
 */
using UnityEngine;

public class LevelScreen : MonoBehaviour {
	public int index;
	public GameObject locked, selected;

	void Start () {
	}

	void OnEnable () {
		// With an unlock index of 3, buttons 0 to 2 are open, button 3 is selected and buttons 4
		// and up are locked.
		if(index < PreferenceManager.getLevelLockingIndex ()) {
			locked.SetActive (false);
			selected.SetActive (false);
			gameObject.GetComponent <UnityEngine.UI.Button> ().enabled = true;
		} else if(index > PreferenceManager.getLevelLockingIndex ()) {
			locked.SetActive (true);
			selected.SetActive (false);
			gameObject.GetComponent <UnityEngine.UI.Button> ().enabled = false;
		} else if(index == PreferenceManager.getLevelLockingIndex ()) {
			selected.SetActive (true);
			locked.SetActive (false);
			gameObject.GetComponent <UnityEngine.UI.Button> ().enabled = true;
		}
	}

	
	void Update () {
		
	}
}
