/*
 * A trigger volume that advances the hint and logs a tutorial step when a character with either of
 * two tags enters it, then activates the next checkpoint and retires either the current checkpoint
 * or itself.
 */
using UnityEngine;

public class EnemyTrigger : MonoBehaviour {

	private HintManager hint;
	public GameObject currentCheckPoint;
	public GameObject nextCheckPoint;
	
	private void Start() {
		// The hint manager is looked up once by tag, so an object with that tag must exist when
		// the scene starts.
		hint= GameObject.FindGameObjectWithTag(Constant.TAG.HINT).GetComponent<HintManager>();
	}
		
	private void Update()
    {
		
    }

    public void OnTriggerEnter(Collider collidingObj)
    {
        if(collidingObj.tag == Constant.TAG.NPC ||collidingObj.tag == Constant.TAG.Penelope)
        {
            hint.UpdateHint();
            GA_Manager.LogDesignEvent("Tutorial:Level1:Step3:Completed");
            if (nextCheckPoint)
            {
                nextCheckPoint.SetActive(true);
            }
            // With a current checkpoint set, the player's look-camera checkpoint is cleared and
            // auto control is handed back before that checkpoint is hidden; without one, this
            // trigger's own object is disabled so it stops receiving trigger events.
            if(currentCheckPoint)
            {
                            FindObjectOfType<PlayerContoller>().RemoveLookCamCheckPointTransform();
                FindObjectOfType<PlayerContoller>().controller_3D.isAutoControled = false;

                currentCheckPoint.SetActive(false);

            }
            else
            {
                gameObject.SetActive(false);
            }
        }
    }

}
