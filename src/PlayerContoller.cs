/*
 * Each frame, unless ShouldCameraMovementStop is set, turns the look camera toward the current
 * checkpoint's position, or, when there is none, to the yaw in m_LookAngle. Checkpoints set
 * lookCamCheckPointTransform, and EndCheckPointAction clears it and ends automatic control.
 * ShowCompleteLevel shows the panel and raises the stored unlock index by one, so 1 becomes 2.
 */
using UnityEngine;

public class PlayerContoller : MonoBehaviour {
	public Arrow myArrow;
	public Controller3D controller_3D;
	public LookCam lookcam;
	public bool ShouldCameraMovementStop;
	public Transform lookCamCheckPointTransform;

	void Start () {
		myArrow = FindObjectOfType<Arrow> ();
		controller_3D = GetComponent<Controller3D> ();
		lookcam = FindObjectOfType<LookCam> ();
	}

	void Update () {
		if (ShouldCameraMovementStop)
			return;
		if (lookCamCheckPointTransform)
			lookcam.transform.LookAt (lookCamCheckPointTransform.position);
		else
			lookcam.transform.eulerAngles = new Vector3 (0, lookcam.m_LookAngle, 0);
	}

	public void RemoveLookCamCheckPointTransform () {
		lookCamCheckPointTransform = null;
	}

	public void EndCheckPointAction () {
		RemoveLookCamCheckPointTransform ();
		controller_3D.isAutoControled = false;
	}

	public void ShowCompleteLevel () {
		FindObjectOfType<HUD> ().levelCompletePanel.SetActive (true);
		PreferenceManager.setLevelLockingIndex (PreferenceManager.getLevelLockingIndex () + 1);
	}
}
