/*
 * Picking up the journal moves the player to a fixed spot and plays a camera and opening
 * animation. After 1.3 seconds the game pauses and the 2D journal is shown, and closing it resumes
 * time and queues the level-complete screen.
 */
using UnityEngine;

public class JournalCollection : Intractable {

	[SerializeField]
	private GameObject relatedParticle,PenelopeJournalOpen,JournalCamera,JournalCanvas,playerPositionAtJournalOpening;
	[SerializeField]
	private MeshRenderer myMesh;

	public override void Interact()
    {

		player.transform.position = playerPositionAtJournalOpening.transform.position;

		relatedParticle.SetActive(false);
		JournalCamera.SetActive(true);
		PenelopeJournalOpen.SetActive(true);
		myMesh.enabled = false;
        GetComponent<Collider>().enabled = false;
		hintManager.UpdateHint();

		Invoke("show2DJournal", 1.3f);


	}
	private void show2DJournal()
    {
		soundMgr.PlaySingle(soundMgr.JOURNALOPEN);
		hud.HUD_Items.SetActive(false);
		// A time scale of 0 pauses the game while the journal canvas is open;
		// AfterJournalSeenEffect sets it back to 1.
		Time.timeScale = 0;
		JournalCamera.SetActive(false);
		PenelopeJournalOpen.SetActive(false);
		JournalCanvas.SetActive(true);
    }
    public void AfterJournalSeenEffect()
    {
		Time.timeScale = 1;
		JournalCanvas.SetActive(false);
		// Invoke runs on scaled time, so it can be queued only after timeScale is back to 1.
		playerControler.Invoke("ShowCompleteLevel", 0.5f);
	}
}
