/*
 * Holds the yaw that the player controller turns this camera to.
 */
using UnityEngine;

public class LookCam : MonoBehaviour {
	public float m_LookAngle;
}
