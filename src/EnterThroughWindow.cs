/*
 * A checkpoint action that swaps the player for a climbing figure for three seconds, then restores
 * the player at a set pose past the window and ends the checkpoint.
 */
using UnityEngine;

public class EnterThroughWindow : CheckPoint {

	[SerializeField]
	private GameObject ClimbingGirl;
	[SerializeField]
	private Transform playerPositionAfterClimb;
	

	public override void PerformAction()
    {
        base.PerformAction();
        ClimbingGirl.SetActive(true);
		player_control.gameObject.SetActive(false);
		// Three seconds is the climb's length; AfterClimb then re-enables the player, copies
		// position and rotation from the target transform and sets the look angle to 225.
		Invoke("AfterClimb",3f);

    }
	private void AfterClimb()
    {
        hintManager.UpdateHint();
		ClimbingGirl.SetActive(false);
		player_control.gameObject.SetActive(true);
		player_control.transform.position = playerPositionAfterClimb.transform.position;
		player_control.transform.eulerAngles = playerPositionAfterClimb.transform.eulerAngles;
		player_control.EndCheckPointAction();
		player_control.lookcam.m_LookAngle = 225;
    }
}
