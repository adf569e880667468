/*
 * Reacts to the player entering this trigger by playing a checkpoint sound and optionally
 * repointing the player's arrow. If a temporary camera is assigned, it turns on after 0.5 s and
 * off 3.5 s later. At that point the hint updates, this object deactivates and an optional
 * follow-up object activates. Without a camera, none of that later step runs.
 */
using UnityEngine;

public class EnableTemporaryCam : MonoBehaviour
{
    HintManager hint;
    SoundManager soundMgr;
    public GameObject temporaryCam;
    public GameObject colliderObj;
    public GameObject enableGameObj;
    public bool shouldArrowRedirect;
    public Transform ArrowNewTarget;

    void Start()
    {
        hint = GameObject.FindGameObjectWithTag(Constant.TAG.HINT).GetComponent<HintManager>();
        soundMgr = FindObjectOfType<SoundManager>();
    }

    public virtual void OnTriggerEnter(Collider collidingObj)
    {
          if (collidingObj.tag == Constant.TAG.PLAYER)
            {
            soundMgr.PlaySound(SoundManager.SoundEfect.CHECKPOINT);

            if(shouldArrowRedirect && ArrowNewTarget != null)
            {
                collidingObj.GetComponent<PlayerContoller>().myArrow.target = ArrowNewTarget;
            }

            if (temporaryCam) 
            { 
                // The string must match the method name exactly, since Invoke finds it by name.
                Invoke("EnableCam", 0.5f);
            }
            
           
            }
    }
     void EnableCam()
    {
        temporaryCam.SetActive(true);
        Invoke("DisableCam", 3.5f);

    }

    void DisableCam()
    {
            temporaryCam.SetActive(false);
        if(colliderObj)
        {
            colliderObj.SetActive(false);
        }
            hint .UpdateHint();
            gameObject.SetActive(false);
        if (enableGameObj)
        {
            enableGameObj.SetActive(true);
        }
    }
}
