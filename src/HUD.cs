/*
 * Holds the HUD items and the level-complete panel.
 */
using UnityEngine;

public class HUD : MonoBehaviour {
	public GameObject HUD_Items;
	public GameObject levelCompletePanel;
}
