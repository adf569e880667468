/*
 * Plays effects through this object's AudioSource, which is fetched at Start, so calls need a
 * frame to have run first. PlaySound maps CLICK to soundEffects[0] and CHECKPOINT to
 * soundEffects[1].
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	public enum SoundEfect { CLICK, CHECKPOINT }

	public AudioClip[] soundEffects;
	public AudioClip JOURNALOPEN;
	AudioSource efxSource;

	void Start () {
		efxSource = GetComponent<AudioSource> ();
	}

	public void PlaySound (SoundEfect effect) {
		PlaySingle (soundEffects [(int)effect]);
	}

	public void PlaySingle (AudioClip clip) {
		efxSource.clip = clip;
		efxSource.Play ();
	}

	public void TurnOffSounds () {
		efxSource.mute = true;
	}

	public void TurnOnSounds () {
		efxSource.mute = false;
	}
}
