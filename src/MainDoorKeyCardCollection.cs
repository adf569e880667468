/*
 * When the key card tool's action completes, the base completion runs, the card object is hidden,
 * the player's checkpoint action ends and the tutorial step is logged.
 */
using UnityEngine;

public class MainDoorKeyCardCollection : Tool
{
    [SerializeField]
    private GameObject currentObj;
    

    public override void OnActionCompleted()
    {
        base.OnActionCompleted();
        currentObj.SetActive(false);
        player.GetComponent<PlayerContoller>().EndCheckPointAction();
        GA_Manager.LogDesignEvent("Tutorial:Level1:Step5:Completed");
    }
}
