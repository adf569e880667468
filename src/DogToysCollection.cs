/*
 * When the tool's action completes, the player's arrow is pointed at a set target, a tutorial step
 * is logged, the tutorial object is shown and the pick-object tap prompt starts.
 */
using UnityEngine;

public class DogToysCollection : Tool {

	[SerializeField]
    private GameObject DogToysTutorial;
    [SerializeField]
    private GameObject ArrowTarget;
    [SerializeField]
    private PickObjectTutorial pickObject;
    
    public override void OnActionCompleted()
    {
        playerControler.myArrow.target = ArrowTarget.transform;
        GA_Manager.LogDesignEvent("Tutorial:Level4:Step1");
        DogToysTutorial.SetActive(true);
        pickObject.TapOnScreen();
    }

}
