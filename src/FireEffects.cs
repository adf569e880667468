/*
 * Grows a set of fire particle systems and slowly raises this object, while after three seconds it
 * hides the HUD, shows an alert camera and sends the waypoint walker to a distraction point. Eight
 * seconds later the camera closes, and the HUD and the next hint return.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FireEffects : MonoBehaviour {

    public WayPointMovement wayPointMovement;
	public GameObject TargetObj;
	public GameObject FarmerAlertCam;
	public GameObject DistractPoint;
	private HUD hud;
    public ParticleSystem[] allFires;
	public float currentFlame = 1f;
	public float FlameIncreaseTime = 1f;

	private void Start () {
		hud = FindObjectOfType<HUD>();
		foreach (var fire in allFires)
		{
			fire.startSize = currentFlame;
		}

		StartCoroutine(IncreaseFireFlames());
		Invoke("AfterEffect",3f);
	}
	

	IEnumerator IncreaseFireFlames()
    {
		yield return new WaitForSeconds(1);
		while (currentFlame < 12f)
        {
			yield return new WaitForSeconds(FlameIncreaseTime*0.1f);
			// Growth uses the frame's deltaTime, not the wait length: at 60 fps each step adds
			// about 0.17, so going from 1 to 12 takes about 66 steps, roughly 6.6 seconds with the
			// default 0.1-second wait.
			currentFlame += Time.deltaTime * 10;
			foreach (var fire in allFires)
			{
				fire.startSize = currentFlame;
			}
			transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime,transform.position.z);

		}
	}

    private void AfterEffect()
    {
        hud.HUD_Items.SetActive(false);
		FarmerAlertCam.SetActive(true);
		FindObjectOfType<PlayerContoller>().myArrow.target = TargetObj.transform;
		TargetObj.SetActive(true);
		DistractPoint.SetActive(true);
        // Any coroutine the walker is running is stopped before Distract is called, so only the
        // distraction movement continues.
        wayPointMovement.StopAllCoroutines();
        wayPointMovement.Distract(DistractPoint.transform.position);
		Invoke("CamOff",8);

	}

	private void CamOff()
    {
        FarmerAlertCam.SetActive(false);
		hud.HUD_Items.SetActive(true);
		FindObjectOfType<HintManager>().UpdateHint();

    }
}
