/*
 * Interacting slides the mat one unit along world x over one second, reveals the key and hides a
 * UI object, then collects the key automatically.
 */
using UnityEngine;
using UnityEngine.UI;

public class DoorMatIntractable : Intractable
{
    public GameObject key;
    public GameObject UI;

    public override void Interact()
    {

        iTween.MoveTo(gameObject, new Vector3(gameObject.transform.position.x + 1f, gameObject.transform.position.y, gameObject.transform.position.z), 1f);
        key.SetActive(true);
        // The one-second delay matches the slide time, so the key is collected only after the mat
        // has moved.
        Invoke("collectKey", 1f);
        UI.SetActive(false);
    }

    private void collectKey()
    {
        key.GetComponent<Intractable>().Interact();
    }

}
