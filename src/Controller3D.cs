/*
 * Holds one flag: whether the player is under automatic control.
 */
using UnityEngine;

public class Controller3D : MonoBehaviour {
	public bool isAutoControled;
}
