/*
 * Load wipes the engine's objects and timers, then rebuilds the level one object at a time with
 * Add. It sets public fields directly and non-public ones by name through Engine.SetField. Player
 * keeps the player's Collider, so Touch can send OnTriggerEnter to a target with it as if the
 * player had walked in; Touch therefore needs Load to have run. Find returns the first component
 * of a type on an active object, and the program and tests use it to reach what Load built.
 */
using UnityEngine;
using UnityEngine.UI;

// Builds a level scene as its scene file would: objects, tags, components and serialized fields.
public static class Level {
	/// <summary>
	/// The same array is handed to LevelData, so HintManager shows these strings and the tests
	/// compare against this very array.
	/// </summary>
	public static string[] Hints = { "Climb in through the window", "Find your dress", "Read the journal" };
	public static Collider Player;

	public static void Load () {
		// Without this, objects from an earlier Load would remain, and Find, which takes the first
		// active match in creation order, could return them.
		Engine.Unload ();
		// The Player tag lets checkpoints and interactables find this object by tag and pass their
		// tag check on the entering collider.
		var player = Add ("Penelope", Constant.TAG.PLAYER);
		player.AddComponent<PlayerContoller> ();
		player.AddComponent<Controller3D> ();
		Player = player.AddComponent<Collider> ();
		Add ("Arrow").AddComponent<Arrow> ();
		Add ("Look cam").AddComponent<LookCam> ();
		var hint = Add ("Hint", Constant.TAG.HINT);
		hint.AddComponent<Text> ();
		hint.AddComponent<HintManager> ();
		Add ("Level data").AddComponent<LevelData> ().Hints = Hints;
		var sound = Add ("Sound manager");
		sound.AddComponent<AudioSource> ();
		var soundManager = sound.AddComponent<SoundManager> ();
		// Order matters: PlaySound indexes this array by the SoundEfect value, so CLICK plays
		// "click" and CHECKPOINT plays "checkpoint".
		soundManager.soundEffects = new[] { new AudioClip { name = "click" }, new AudioClip { name = "checkpoint" } };
		soundManager.JOURNALOPEN = new AudioClip { name = "journal open" };
		var hud = Add ("HUD").AddComponent<HUD> ();
		hud.HUD_Items = Add ("HUD items");
		hud.levelCompletePanel = Add ("Level complete panel", active: false);
		Add ("Inventory").AddComponent<InventoryManager> ();

		var window = Add ("Window").AddComponent<EnterThroughWindow> ();
		// SetField looks only at fields declared on the component's own class, so each name must
		// match a field that EnterThroughWindow declares itself.
		Engine.SetField (window, "ClimbingGirl", Add ("Climbing Penelope", active: false));
		Engine.SetField (window, "playerPositionAfterClimb", At ("Inside the window", new Vector3 (4, 0, 2), 90));

		var dress = Add ("Dress").AddComponent<DressCollection> ();
		dress.keyValue = 7;
		dress.collectAudio = Add ("Dress sound").AddComponent<AudioSource> ();
		dress.collectAudio.clip = new AudioClip { name = "dress" };
		dress.relatedParticle = Add ("Dress sparkle");
		dress.targetParticle = Add ("Journal sparkle", active: false);

		var journal = Add ("Journal");
		var journalCollection = journal.AddComponent<JournalCollection> ();
		journal.AddComponent<Collider> ();
		Engine.SetField (journalCollection, "myMesh", journal.AddComponent<MeshRenderer> ());
		Engine.SetField (journalCollection, "relatedParticle", dress.targetParticle);
		Engine.SetField (journalCollection, "PenelopeJournalOpen", Add ("Penelope reading", active: false));
		Engine.SetField (journalCollection, "JournalCamera", Add ("Journal camera", active: false));
		Engine.SetField (journalCollection, "JournalCanvas", Add ("Journal canvas", active: false));
		Engine.SetField (journalCollection, "playerPositionAtJournalOpening", At ("Journal spot", new Vector3 (1, 0, 5)).gameObject);

		var settings = Add ("Settings panel").AddComponent<GameSettings> ();
		settings.soundBtn = Add ("Sound button").AddComponent<Image> ();
		settings.musicBtn = Add ("Music button").AddComponent<Image> ();
		// One Sprite serves as both the button's starting sprite and soundOnSprite, so tests that
		// compare sprites by reference see the button start in the on state.
		settings.soundOnSprite = settings.soundBtn.sprite = new Sprite { name = "sound on" };
		settings.soundOffSprite = new Sprite { name = "sound off" };
		settings.musicOnSprite = settings.musicBtn.sprite = new Sprite { name = "music on" };
		settings.musicOffSprite = new Sprite { name = "music off" };
		Add ("Music", Constant.TAG.MUSIC);
	}

	// The level-select screen's buttons for levels 1 to 3, not yet shown.
	public static LevelScreen[] LevelButtons () {
		var buttons = new LevelScreen[3];
		for (int i = 0; i < 3; i++) {
			// Created inactive so that the caller's SetActive(true) is a change of state, the only
			// case in which OnEnable is sent.
			var button = Add ("Level " + (i + 1), active: false);
			button.AddComponent<Button> ();
			var screen = buttons [i] = button.AddComponent<LevelScreen> ();
			screen.index = i + 1;
			screen.locked = Add ("Locked");
			screen.selected = Add ("Selected");
		}
		return buttons;
	}

	/// <summary>
	/// A new object is already active, so SetActive(true) here changes nothing and sends no
	/// OnEnable; only active: false changes its state.
	/// </summary>
	public static GameObject Add (string name, string tag = "Untagged", bool active = true) {
		var obj = new GameObject (name) { tag = tag };
		obj.SetActive (active);
		return obj;
	}

	public static Transform At (string name, Vector3 position, float yaw = 0) {
		var spot = Add (name).transform;
		spot.position = position;
		spot.eulerAngles = new Vector3 (0, yaw, 0);
		return spot;
	}

	public static T Find<T> () where T : Object {
		return Object.FindObjectOfType<T> ();
	}

	public static void Touch (Component target) {
		target.gameObject.SendMessage ("OnTriggerEnter", Player);
	}
}
