/*
 * A checkpoint that shows the guard, advances the hint and freezes camera movement, then after six
 * seconds retargets the arrow, advances the hint again and restores control.
 */
using UnityEngine;

public class GuardTutorial : CheckPoint {

	public GameObject Guard;
	public GameObject arrowtarget;
	
	public override void PerformAction()
    {
        if(Guard != null)
            Guard.SetActive(true);
        hintManager.UpdateHint();
        player_control.ShouldCameraMovementStop = true;
		base.PerformAction();
		Invoke("EndCheckPoint", 6);
    }

    private void EndCheckPoint()
    {
		player_control.myArrow.target = arrowtarget.transform;
		hintManager.UpdateHint();
		player_control.EndCheckPointAction();
		player_control.ShouldCameraMovementStop = false;
	}
}
