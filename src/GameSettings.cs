/*
 * A settings panel that toggles sound and music and swaps each button's sprite. Sound goes through
 * the SoundManager found once in Start. Music is switched by activating or deactivating every
 * object tagged as music and setting the shared Constant.music flag. Each button plays a click
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSettings : MonoBehaviour {

	public Image soundBtn;
	public Image musicBtn;
	GameObject[] musicBG;

	public Sprite soundOnSprite;
	public Sprite soundOffSprite;
	public Sprite musicOnSprite;
	public Sprite musicOffSprite;
	SoundManager soundMgr;
	/// <summary>
	/// Both flags start true, so the first press of either button always turns that channel off.
	/// </summary>
	private bool soundOn = true;
	private bool musicOn = true;

	
	void Start()
    {
        soundMgr = FindObjectOfType<SoundManager>();
        // Music objects are collected only once, and this lookup finds only active objects, so any
        // tagged object that is inactive at Start is never toggled.
        musicBG = GameObject.FindGameObjectsWithTag(Constant.TAG.MUSIC);
	}

	
	void Update ()
    {
		
	}

	public void CloseBtnPressed()
    {

		soundMgr.PlaySound(SoundManager.SoundEfect.CLICK);
		gameObject.SetActive (false);
    }



	public void SoundBtnPressed(){
		soundMgr.PlaySound (SoundManager.SoundEfect.CLICK);
		if (soundOn) {
			soundBtn.sprite = soundOffSprite;
			soundMgr.TurnOffSounds ();
			soundOn = false;
		} else if(!soundOn){
			soundBtn.sprite = soundOnSprite;
			soundMgr.TurnOnSounds ();
			soundOn = true;
		}
	}

	public void MusicBtnPressed(){

		soundMgr.PlaySound (SoundManager.SoundEfect.CLICK);

		// Constant.music is set both before and after the loop, so other code reading it sees the
		// new state either way.
		if (musicOn) {
            Constant.music = false;
            for (int i = 0; i < musicBG.Length; i++) {
				musicBG[i].SetActive(false);
			}
			musicBtn.sprite = musicOffSprite;
            Constant.music = false;
            musicOn = false;
		}
        else if(!musicOn){
            Constant.music = true;
            for (int a = 0; a < musicBG.Length; a++)
            {
                musicBG[a].SetActive(true);
            }
            musicBtn.sprite = musicOnSprite;
            Constant.music = true;
            musicOn = true;
		}
	}
    public void PolicyBtnPressed()
    {
        soundMgr.PlaySound(SoundManager.SoundEfect.CLICK);
        Application.OpenURL("https://policy.example/privacy");
    }
}
