/*
 * Collecting hides this object, plays an optional sound, adds keyValue to the inventory and swaps
 * the marker particle for the target particle; any audio or particle left unset is skipped.
 */
using UnityEngine;

public class DressCollection : Intractable {

	public AudioSource collectAudio;
	public GameObject relatedParticle, targetParticle;
	bool isPlayerInRange;
	public override void Interact()
    {
		gameObject.SetActive(false);
		if(collectAudio)
        {
			collectAudio.Play();
        }
		inventoryManager.AddKeyToInventory (keyValue);
		if (relatedParticle)
			relatedParticle.SetActive(false);
		if (targetParticle)
			targetParticle.SetActive(true);
	}
}
