/*
 * Each test starts from the level built by Level.Load and adds any objects a script needs. It runs
 * a frame so every Start caches its lookups, triggers the script, then steps time with Engine.Run
 * in 0.02 s frames to check state just before and just after each timed change. Console output is
 * captured from construction on, so Printed compares everything the test caused to be written. The
 * stored unlock index and Constant.music survive Load and carry over between tests.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test loads the scene afresh; in one class, the tests run one at a time.
public class GameTests {
	readonly StringWriter printed = new ();
	readonly PlayerContoller player;

	public GameTests () {
		Level.Load ();
		Console.SetOut (printed);
		player = Level.Player.GetComponent<PlayerContoller> ();
	}

	static void Enter (Component target) {
		Engine.Run (0.02f);
		Level.Touch (target);
	}

	void Printed (string expected) {
		Assert.Equal (expected, printed.ToString ());
	}

	static void Hint (int index) {
		Assert.Equal (Level.Hints [index], Level.Find<HintManager> ().GetComponent<Text> ().text);
	}

	static void Shown (bool shown, params GameObject[] objects) {
		Assert.All (objects, obj => Assert.Equal (shown, obj.activeSelf));
	}

	[Fact]
	public void DressCollection () {
		var dress = Level.Find<DressCollection> ();
		Enter (dress);
		Shown (false, dress.gameObject, dress.relatedParticle);
		Shown (true, dress.targetParticle);
		Printed ("Sound: dress\n");
		Assert.Equal (new[] { 7 }, Level.Find<InventoryManager> ().keys);
	}

	[Fact]
	public void DoorMatRevealsAKeyWithoutAudioOrParticles () {
		var mat = Level.Add ("Door mat").AddComponent<DoorMatIntractable> ();
		mat.UI = Level.Add ("Mat prompt");
		mat.key = Level.Add ("Key", active: false);
		mat.key.AddComponent<DressCollection> ().keyValue = 3;
		Enter (mat);
		Shown (false, mat.UI);
		// About a second after the touch, the mat is expected at x 1 to three decimals, and the
		// hidden key's value 3 is expected in the inventory.
		Engine.Run (1.02f);
		Assert.Equal (1f, mat.transform.position.x, 3);
		Assert.Equal (new[] { 3 }, Level.Find<InventoryManager> ().keys);
	}

	[Fact]
	public void JournalPausesTheGameUntilSeenThenCompletesTheLevel () {
		var journal = Level.Find<JournalCollection> ();
		var hud = Level.Find<HUD> ();
		// Read first and compared relatively, because another test may have stored a different
		// index earlier in the process.
		int lockIndex = PreferenceManager.getLevelLockingIndex ();
		Enter (journal);
		Assert.Equal (new Vector3 (1, 0, 5), player.transform.position);
		Assert.False (journal.GetComponent<Collider> ().enabled);
		Hint (1);
		// After 6.32 s the journal sound has played, the HUD items and panel are still hidden, and
		// the time scale is 0.
		Engine.Run (6.32f);
		Printed ("Sound: journal open\n");
		Shown (false, hud.HUD_Items, hud.levelCompletePanel);
		Assert.Equal (0, Time.timeScale);
		journal.AfterJournalSeenEffect ();
		// The level-complete panel and the raised unlock index are expected within 0.52 s of
		// closing the journal.
		Engine.Run (0.52f);
		Shown (true, hud.levelCompletePanel);
		Assert.Equal (lockIndex + 1, PreferenceManager.getLevelLockingIndex ());
	}

	[Fact]
	public void DogToysCollection () {
		var toys = Level.Add ("Dog toys").AddComponent<DogToysCollection> ();
		var pick = Level.Add ("Dog toys tutorial", active: false).AddComponent<PickObjectTutorial> ();
		pick.tapOnScreen = Level.Add ("Tap on screen", active: false);
		Engine.SetField (toys, "DogToysTutorial", pick.gameObject);
		Engine.SetField (toys, "ArrowTarget", pick.tapOnScreen);
		Engine.SetField (toys, "pickObject", pick);
		Engine.Run (0.02f);
		// Called directly, as the end of the pick animation would; Start has already run in the
		// frame above.
		toys.OnActionCompleted ();
		Assert.Same (pick.tapOnScreen.transform, player.myArrow.target);
		Printed ("Design event: Tutorial:Level4:Step1\n");
		Shown (true, pick.gameObject, pick.tapOnScreen);
	}

	[Fact]
	public void MainDoorKeyCardCollection () {
		var checkPoint = Level.Add ("Check point").AddComponent<CheckPoint> ();
		var card = Level.Add ("Key card").AddComponent<MainDoorKeyCardCollection> ();
		Engine.SetField (card, "currentObj", card.gameObject);
		Enter (checkPoint);
		card.OnActionCompleted ();
		Shown (false, card.gameObject);
		// A Transform converts to bool as not null, so this asserts that both the flag and the
		// checkpoint transform are cleared.
		Assert.False (player.controller_3D.isAutoControled || player.lookCamCheckPointTransform);
		Printed ("Design event: Tutorial:Level1:Step5:Completed\n");
	}

	[Fact]
	public void EnterThroughWindow () {
		var window = Level.Find<EnterThroughWindow> ();
		Enter (window);
		// The player is hidden while climbing: still hidden 2.96 s after the touch, and shown
		// again by 3.02 s.
		Engine.Run (2.96f);
		Shown (false, player.gameObject);
		Engine.Run (0.06f);
		Shown (true, player.gameObject);
		Assert.Equal ((new Vector3 (4, 0, 2), new Vector3 (0, 90, 0)), (player.transform.position, player.transform.eulerAngles));
		Hint (1);
		Assert.False (player.controller_3D.isAutoControled);
		Engine.Run (0.02f);
		Assert.Equal (225, player.lookcam.transform.eulerAngles.y);
	}

	[Fact]
	public void GuardTutorialFreezesTheCameraUntilItEnds () {
		var guard = Level.At ("Guard tutorial", new Vector3 (5, 0, 5)).gameObject.AddComponent<GuardTutorial> ();
		guard.Guard = Level.Add ("Guard", active: false);
		guard.arrowtarget = Level.Add ("Gate");
		Enter (guard);
		Shown (true, guard.Guard);
		Hint (1);
		player.lookcam.m_LookAngle = 90;
		// A yaw of 0 shows the camera held still: following m_LookAngle would give 90, and looking
		// from the origin at the tutorial at (5, 0, 5) would give 45.
		Engine.Run (5.96f);
		Assert.Equal (0, player.lookcam.transform.eulerAngles.y);
		// By 6.02 s the camera follows m_LookAngle again, the arrow points at the gate and the
		// hint has advanced twice.
		Engine.Run (0.06f);
		Assert.Same (guard.arrowtarget.transform, player.myArrow.target);
		Hint (2);
		Assert.False (player.controller_3D.isAutoControled);
		Assert.Equal (90, player.lookcam.transform.eulerAngles.y);
	}

	[Fact]
	public void EnableTemporaryCamShowsItsCameraOnlyWhenItHasOne () {
		var checkPoint = Level.Add ("Check point").AddComponent<EnableTemporaryCam> ();
		var camera = Level.Add ("Temporary cam", active: false);
		checkPoint.colliderObj = Level.Add ("Barrier");
		checkPoint.enableGameObj = Level.Add ("Next check point", active: false);
		checkPoint.shouldArrowRedirect = true;
		checkPoint.ArrowNewTarget = checkPoint.enableGameObj.transform;
		// The first touch, without temporaryCam, plays the checkpoint sound and redirects the
		// arrow, but the checkpoint stays and the hint is unchanged.
		Enter (checkPoint);
		Printed ("Sound: checkpoint\n");
		Assert.Same (checkPoint.ArrowNewTarget, player.myArrow.target);
		Engine.Run (5);
		Shown (true, checkPoint.gameObject);
		Hint (0);
		// With a camera set, a second touch shows it within 0.52 s; by 4.02 s the camera, barrier
		// and checkpoint are hidden and the next checkpoint is shown.
		checkPoint.temporaryCam = camera;
		Level.Touch (checkPoint);
		Engine.Run (0.52f);
		Shown (true, camera);
		Engine.Run (3.5f);
		Shown (false, camera, checkPoint.colliderObj, checkPoint.gameObject);
		Shown (true, checkPoint.enableGameObj);
		Hint (1);
	}

	[Fact]
	public void EnemyTriggerIgnoresOtherTagsAndReleasesTheCurrentCheckPointOrHidesItself () {
		var trigger = Level.Add ("Enemy trigger").AddComponent<EnemyTrigger> ();
		var checkPoint = Level.Add ("Check point").AddComponent<CheckPoint> ();
		trigger.currentCheckPoint = checkPoint.gameObject;
		trigger.nextCheckPoint = Level.Add ("Next check point", active: false);
		Enter (checkPoint);
		// The player's own collider leaves the hint at the first entry; the trigger reacts to the
		// NPC-tagged collider below.
		Level.Touch (trigger);
		Hint (0);
		trigger.gameObject.SendMessage ("OnTriggerEnter", Level.Add ("Farmer", Constant.TAG.NPC).AddComponent<Collider> ());
		Hint (1);
		Printed ("Design event: Tutorial:Level1:Step3:Completed\n");
		Shown (true, trigger.nextCheckPoint, trigger.gameObject);
		Shown (false, checkPoint.gameObject);
		Assert.False (player.controller_3D.isAutoControled || player.lookCamCheckPointTransform);
		trigger.currentCheckPoint = null;
		// With no current checkpoint, a Penelope-tagged collider makes the trigger hide itself.
		trigger.gameObject.SendMessage ("OnTriggerEnter", Level.Add ("Double", Constant.TAG.Penelope).AddComponent<Collider> ());
		Shown (false, trigger.gameObject);
	}

	[Fact]
	public void FireEffectsDistractTheFarmerWhoseAnimationFollowsHisWalk () {
		var fire = Level.Add ("Fire").AddComponent<FireEffects> ();
		var hud = Level.Find<HUD> ();
		var farmer = fire.wayPointMovement = Level.Add ("Farmer").AddComponent<WayPointMovement> ();
		var animator = farmer.gameObject.AddComponent<NPCAnimationController> ().animatorController = farmer.gameObject.AddComponent<Animator> ();
		// The farmer starts at the origin, 4 units from the barn; at speed 2 he needs 2 s, so at 1
		// s he is still walking.
		farmer.wayPoints = new[] { Level.At ("Barn", new Vector3 (0, 0, 4)) };
		fire.allFires = new[] { Level.Add ("Flames").AddComponent<ParticleSystem> () };
		fire.TargetObj = Level.Add ("Haystack", active: false);
		fire.FarmerAlertCam = Level.Add ("Farmer alert cam", active: false);
		fire.DistractPoint = Level.At ("Fire side", new Vector3 (-2, 0, 0)).gameObject;
		Engine.Run (1);
		Assert.Equal ((int)NPC_STATES.WALK, animator.GetInteger ("State"));
		Engine.Run (2.04f);
		Shown (false, hud.HUD_Items);
		Shown (true, fire.FarmerAlertCam, fire.TargetObj);
		Assert.Same (fire.TargetObj.transform, player.myArrow.target);
		// By 10.96 s the farmer has reached the fire side and stopped, the flames are at least 12
		// and the fire is above y 1, while the alert camera is still shown.
		Engine.Run (7.92f);
		Shown (true, fire.FarmerAlertCam);
		Assert.Equal (new Vector3 (-2, 0, 0), farmer.transform.position);
		Assert.Equal ((int)NPC_STATES.IDLE, animator.GetInteger ("State"));
		Assert.True (fire.allFires [0].startSize >= 12 && fire.transform.position.y > 1);
		Engine.Run (0.06f);
		Shown (false, fire.FarmerAlertCam);
		Shown (true, hud.HUD_Items);
		Hint (1);
	}

	[Fact]
	public void EnableDisableObj () {
		var blinker = Level.Add ("Blinker").AddComponent<EnableDisableObj> ();
		blinker.obj = Level.Add ("Lamp", active: false);
		// The times straddle the blinker's switches: the lamp is on at 24.96 s, off at 34.96 s and
		// on again by 35.02 s.
		Engine.Run (24.96f);
		Shown (true, blinker.obj);
		Engine.Run (10);
		Shown (false, blinker.obj);
		Engine.Run (0.06f);
		Shown (true, blinker.obj);
	}

	[Fact]
	public void GameSettingsButtonsClickThenActAndToggleBack () {
		var settings = Level.Find<GameSettings> ();
		var music = GameObject.FindGameObjectWithTag (Constant.TAG.MUSIC);
		// A frame must run first so that SoundManager has fetched its AudioSource before the
		// buttons click.
		Engine.Run (0.02f);
		settings.MusicBtnPressed ();
		Shown (false, music);
		// Constant.music survives Load, so the second MusicBtnPressed below turns it back on for
		// the other tests.
		Assert.False (Constant.music);
		settings.PolicyBtnPressed ();
		settings.SoundBtnPressed ();
		settings.CloseBtnPressed ();
		Shown (false, settings.gameObject);
		// Four presses give three click lines: AudioSource.Play prints nothing while muted, which
		// is why one press leaves no line.
		Printed ("Sound: click\nSound: click\nOpen URL: https://policy.example/privacy\nSound: click\n");
		Assert.Equal (settings.soundOffSprite, settings.soundBtn.sprite);
		settings.SoundBtnPressed ();
		settings.MusicBtnPressed ();
		Assert.Equal ((settings.soundOnSprite, settings.musicOnSprite), (settings.soundBtn.sprite, settings.musicBtn.sprite));
		Shown (true, music);
	}

	[Fact]
	public void LevelScreenOpensSelectsAndLocksByTheLockIndex () {
		// With stored index 2, level 1 is open, level 2 is selected, and level 3 is locked with
		// its button disabled.
		PreferenceManager.setLevelLockingIndex (2);
		var buttons = Level.LevelButtons ();
		foreach (var button in buttons)
			button.gameObject.SetActive (true);
		Shown (false, buttons [0].locked, buttons [0].selected, buttons [1].locked, buttons [2].selected);
		Shown (true, buttons [1].selected, buttons [2].locked);
		Assert.Equal (new[] { true, true, false }, Array.ConvertAll (buttons, button => button.GetComponent<Button> ().enabled));
	}

	[Fact]
	public void HintManagerShowsTheLevelHintsInTurnAndStaysOnTheLast () {
		var hints = Level.Find<HintManager> ();
		Engine.Run (0.02f);
		Hint (0);
		hints.UpdateHint ();
		Hint (1);
		// There are three hints, so the second of these calls leaves the text on the last one.
		hints.UpdateHint ();
		hints.UpdateHint ();
		Hint (2);
	}
}
