/*
 * Plays the level through in order and prints what each step changes: the window, the dress, the
 * journal, closing the journal, the level buttons, then the sound button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

Level.Load ();
var penelope = Level.Player.transform;
var hint = Level.Find<HintManager> ().GetComponent<Text> ();
// One 0.02 s frame runs every Start, which is when HintManager writes the first hint and scripts
// cache what they look up.
Engine.Run (0.02f);
Console.WriteLine ("1. Level starts. Hint: " + hint.text);

Level.Touch (Level.Find<EnterThroughWindow> ());
Engine.Run (3.1f);
Console.WriteLine ($"2. Climbed in: Penelope at {penelope.position}, facing {penelope.eulerAngles.y}. Hint: {hint.text}");

Level.Touch (Level.Find<DressCollection> ());
Console.WriteLine ("3. Dress taken. Keys: " + string.Join (", ", Level.Find<InventoryManager> ().keys));

var journal = Level.Find<JournalCollection> ();
Level.Touch (journal);
Engine.Run (1.4f);
Console.WriteLine ($"4. Journal read at {penelope.position}, time scale {Time.timeScale}. Hint: {hint.text}");
journal.AfterJournalSeenEffect ();
// The tests see the level-complete panel within 0.52 s of closing the journal, so 0.6 s is enough.
Engine.Run (0.6f);
Console.WriteLine ($"   closed: level complete {Level.Find<HUD> ().levelCompletePanel.activeSelf}, unlocked up to {PreferenceManager.getLevelLockingIndex ()}");

foreach (var button in Level.LevelButtons ()) {
	button.gameObject.SetActive (true);
	Console.WriteLine ($"5. Level {button.index}: locked {button.locked.activeSelf}, selected {button.selected.activeSelf}, clickable {button.GetComponent<Button> ().enabled}");
}

var settings = Level.Find<GameSettings> ();
settings.SoundBtnPressed ();
Console.WriteLine ($"6. Sound button: muted {Level.Find<SoundManager> ().GetComponent<AudioSource> ().mute}, sprite {settings.soundBtn.sprite.name}");
