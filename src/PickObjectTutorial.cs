/*
 * Shows the tap-on-screen prompt when TapOnScreen is called.
 */
using UnityEngine;

public class PickObjectTutorial : MonoBehaviour {
	public GameObject tapOnScreen;

	public void TapOnScreen () {
		tapOnScreen.SetActive (true);
	}
}
