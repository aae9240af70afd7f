/*
 * xUnit tests play the game through the scene Scene.Build makes. Each test sends Start and presses
 * buttons found by their shown label, then checks titles, texts, inventory, music and saved
 * counts. PlayerPrefs is wiped before every test, and seeded tests call InitState first, so the
 * rolls along a scripted route repeat from run to run. Later tests call LoadArea, Choice,
 * CheckForChallenge, GetTime and Check directly, and two wire MobileMUD and Globals to the six
 * buttons by hand.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs and Random are shared by the whole process.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	public GameTests (){
		// xUnit builds a new instance for each test, so this runs before every one; DeleteAll also
		// empties PlayerPrefs.txt on disk.
		PlayerPrefs.DeleteAll ();
	}

	private static GameEngine Launch (){
		GameEngine game = Scene.Build ();
		game.gameObject.SendMessage ("Start");
		return game;
	}

	private static GameObject[] Buttons (GameEngine game){
		return new GameObject[]{ game.opt1, game.opt2, game.opt3, game.opt4, game.opt5, game.opt6 };
	}

	private static List<string> Labels (GameEngine game){
		List<string> labels = new List<string> ();
		foreach (GameObject button in Buttons (game)) {
			if (button.activeSelf) {
				// Only active buttons are listed, in slot order, so the list is what a player
				// would see.
				labels.Add (button.GetComponentInChildren<Text> ().text);
			}
		}
		return labels;
	}

	// Presses each shown button by its label, as a person would.
	private static void Press (GameEngine game, params string[] labels){
		foreach (string label in labels) {
			// Find gives null when no shown button has the label, and the message then names the
			// screen and its labels; if two shown buttons share a label, the lower slot is
			// pressed.
			GameObject pressed = Array.Find (Buttons (game), button => button.activeSelf && button.GetComponentInChildren<Text> ().text == label);
			Assert.True (pressed != null, "no button '" + label + "' on " + game.title.text + ": " + string.Join (", ", Labels (game)));
			game.OptionPressed (pressed);
		}
	}

	/// <summary>
	/// Both tests that use this route seed 4; City Center appears twice because the route comes
	/// back to the square after the Police Station.
	/// </summary>
	private static readonly string[] ToGraveyardClue = { "Start", "City Center", "Police", "Investigate", "Open Cell", "Leave", "City Center", "Graveyard", "Climb Gate", "Investigate", "Stand Up", "Climb Out" };

	[Fact]
	public void LaunchShowsMainMenuAndCountsPlays (){
		GameEngine game = Launch ();
		Assert.Equal ("Main Menu", game.title.text);
		Assert.Equal (new[]{ "Start", "Exit" }, Labels (game));
		Assert.StartsWith ("You have stumbled", game.description.text);
		// With PlayerPrefs wiped, this first launch counts 1; the second launch in the same test
		// counts 2 and greets a returning player.
		Assert.Equal (1, PlayerPrefs.GetInt ("timesPlayed"));

		game = Launch ();
		Assert.StartsWith ("Welcome back", game.description.text);
		Assert.StartsWith ("If you are prepared to return", game.update.text);
		Assert.Equal (2, PlayerPrefs.GetInt ("timesPlayed"));
	}

	[Fact]
	public void ExitQuits (){
		bool quit = false;
		Action onQuit = () => quit = true;
		// A named delegate lets the test unsubscribe, since the static event would otherwise keep
		// the handler for later tests.
		Application.quitting += onQuit;
		Press (Launch (), "Exit");
		Application.quitting -= onQuit;
		Assert.True (quit);
	}

	[Fact]
	public void RoadSignCountsPlaysAndWins (){
		// This launch only raises timesPlayed: two launches give 'Pop 2' and no crosses line, and
		// after timesWon is set to 1 the third gives 'Pop 3' with one cross.
		Launch ();
		GameEngine game = Launch ();
		Press (game, "Start");
		Assert.Equal ("The Road", game.title.text);
		Assert.Contains ("Pop 2'.", game.update.text);
		Assert.DoesNotContain ("crosses", game.update.text);
		Assert.Equal (new[]{ "City Center" }, Labels (game));

		PlayerPrefs.SetInt ("timesWon", 1);
		game = Launch ();
		Press (game, "Start");
		Assert.Contains ("Pop 3'.  1 crosses lie in memorial", game.update.text);
	}

	[Fact]
	public void TownSquareGivesFirstClueOnce (){
		// InitState makes the rolls repeat, so each seeded test's seed and route go together:
		// changing either, or how many rolls GameEngine makes on the way, can change which screens
		// come up.
		UnityEngine.Random.InitState (2);
		GameEngine game = Launch ();
		Press (game, "Start", "City Center");
		Assert.Equal ("Town Square", game.title.text);
		Assert.Contains ("Begin at the Police Station", game.update.text);
		Assert.Equal ("Backpack, Police Badge", game.sInventory.text);

		Press (game, "The Road", "City Center");
		Assert.StartsWith ("You return to the cobblestones", game.description.text);
		Assert.Equal ("Backpack, Police Badge", game.sInventory.text);
	}

	[Fact]
	public void PoliceCellGivesNote (){
		UnityEngine.Random.InitState (2);
		GameEngine game = Launch ();
		Press (game, "Start", "City Center", "Police", "Investigate");
		Assert.Contains ("a dead prisoner is clutching a Note", game.update.text);
		Press (game, "Open Cell");
		Assert.Equal ("Backpack, Police Badge, Note", game.sInventory.text);
		Assert.Equal (new[]{ "Leave" }, Labels (game));
	}

	[Fact]
	public void GraveyardGivesHospitalId (){
		UnityEngine.Random.InitState (4);
		GameEngine game = Launch ();
		Press (game, ToGraveyardClue);
		Assert.Equal ("You have found the Hospital ID!", game.warning.text);
		Assert.Equal ("Backpack, Police Badge, Note, Hospital ID", game.sInventory.text);
	}

	[Fact]
	public void HospitalWinIsRecorded (){
		UnityEngine.Random.InitState (4);
		GameEngine game = Launch ();
		Press (game, ToGraveyardClue);
		Press (game, "Leave", "Hospital", "Investigate", "Keep Calm");
		Assert.Contains ("They always return home...", game.update.text);
		Press (game, "THE END");
		Assert.Equal ("You Win!", game.title.text);
		Assert.Empty (Labels (game));
		Assert.Equal (1, PlayerPrefs.GetInt ("timesWon"));
	}

	[Fact]
	public void ZombieFightAndFlee (){
		UnityEngine.Random.InitState (29);
		GameEngine game = Launch ();
		Press (game, "Start", "City Center", "Police");
		Assert.Contains ("You have attracted the living dead!", game.warning.text);
		Assert.Equal (new[]{ "Continue" }, Labels (game));
		Press (game, "Continue");
		Assert.Equal ("Zombie Attack! (Round 1)", game.title.text);
		Assert.Equal ("track_zombie", game.GameMusic.clip.name);
		Press (game, "Kick");
		Assert.Contains ("Your feeble kick does nothing", game.update.text);
		Press (game, "Haymaker");
		Assert.Contains ("Your Haymaker pummels the Zombie", game.update.text);
		Assert.Equal ("The Zombie falls to the ground a lifeless husk.", game.warning.text);
		Press (game, "Continue");
		Assert.Equal ("Police Station", game.title.text);

		// Flee is checked against the stat texts read just before it: 1 health and 2 sanity lost,
		// then only Continue shown.
		UnityEngine.Random.InitState (1);
		game = Launch ();
		Press (game, "Start", "City Center", "Police", "Continue");
		int health = int.Parse (game.sHealth.text);
		int sanity = int.Parse (game.sSanity.text);
		Press (game, "Flee");
		Assert.Equal (health - 1, int.Parse (game.sHealth.text));
		Assert.Equal (sanity - 2, int.Parse (game.sSanity.text));
		Assert.Equal (new[]{ "Continue" }, Labels (game));
	}

	[Fact]
	public void DeathScreens (){
		UnityEngine.Random.InitState (2);
		GameEngine game = Launch ();
		Press (game, "Start", "City Center", "The Road", "City Center", "The Road", "City Center", "The Road");
		Assert.Equal ("Driven Mad", game.title.text);
		Assert.Empty (Labels (game));
		Assert.Equal ("track_death", game.GameMusic.clip.name);
		// In the stub, isPlaying is true only after Play with a clip set.
		Assert.True (game.GameMusic.isPlaying);

		UnityEngine.Random.InitState (15);
		game = Launch ();
		Press (game, "Start", "City Center", "Graveyard", "Climb Gate", "Climb Gate", "Climb Gate", "Climb Gate");
		Assert.Equal ("Zombie Food", game.title.text);
		Assert.Empty (Labels (game));
		Assert.Equal ("track_death", game.GameMusic.clip.name);
	}

	[Fact]
	public void StreetsShowKillerNumber (){
		UnityEngine.Random.InitState (1);
		GameEngine game = Launch ();
		Press (game, "Start");
		// LoadArea jumps to an area by name, so the test reaches the streets without a route.
		game.LoadArea ("Streets");
		Assert.Equal ("City Streets", game.title.text);
		Press (game, "Elm Street");
		List<string> labels = Labels (game);
		Assert.Equal ("Back", labels [0]);
		// This label is checked only by its shape, three digits from 1 to 8; the other four are
		// fixed.
		Assert.Matches ("^[1-8]{3}$", labels [1]);
		Assert.Equal (new[]{ "375", "450", "666", "911" }, labels.GetRange (2, 4));
		Press (game, "Back");
		Assert.Equal ("City Streets", game.title.text);
	}

	[Fact]
	public void MobileMUDLabelsAndShowsButtons (){
		GameEngine game = Scene.Build ();
		MobileMUD mud = new GameObject ("MobileMUD").AddComponent<MobileMUD> ();
		mud.go_opt1 = game.opt1;
		mud.go_opt2 = game.opt2;
		mud.go_opt3 = game.opt3;
		mud.go_opt4 = game.opt4;
		mud.go_opt5 = game.opt5;
		mud.go_opt6 = game.opt6;
		// opt4 is hidden before Start, and Labels skips hidden buttons, so six labels in the
		// result mean Start showed it again.
		game.opt4.SetActive (false);
		mud.gameObject.SendMessage ("Start");
		Assert.Equal (new[]{ "1", "11", "1", "1111", "11111", "1" }, Labels (game));
	}

	[Fact]
	public void GlobalsNeedsEveryOption (){
		GameEngine game = Scene.Build ();
		Globals globals = new GameObject ("Globals").AddComponent<Globals> ();
		globals.go_option_1 = game.opt1;
		globals.go_option_2 = game.opt2;
		globals.go_option_3 = game.opt3;
		globals.go_option_4 = game.opt4;
		globals.go_option_5 = game.opt5;
		globals.go_option_6 = game.opt6;
		globals.gameObject.SendMessage ("Start");

		globals.go_option_6 = null;
		// With one option missing, Start throws; the NullReferenceException reaches Assert.Throws
		// unwrapped because the stub's SendMessage invokes with DoNotWrapExceptions.
		Assert.Throws<NullReferenceException> (() => globals.gameObject.SendMessage ("Start"));
	}

	// The rules that the jobs rest on, through the engine's public methods.

	[Fact]
	public void HealthDeathWinsWhenBothStatsFall (){
		GameEngine game = Launch ();
		Press (game, "Start");
		// Each Hospital reload adds 1 sanity: at 7 health and 13 sanity the seventh Flee takes both
		// below 1.
		for (int i = 0; i < 5; i++) {
			game.LoadArea ("Hospital");
		}
		for (int i = 0; i < 6; i++) {
			game.Choice ("ZombieFight", "Flee");
		}
		Assert.Equal ("Hospital", game.title.text);
		game.Choice ("ZombieFight", "Flee");
		// Worked out: health 7 − 7 = 0 and sanity 13 − 14 = −1, and the test expects Zombie Food,
		// not Driven Mad, when both fall.
		Assert.Equal ("0", game.sHealth.text);
		Assert.Equal ("-1", game.sSanity.text);
		Assert.Equal ("Zombie Food", game.title.text);
	}

	[Fact]
	public void ZombieChanceFollowsSanity (){
		GameEngine game = Launch ();
		// Sanity is 0 on the main menu, so every roll attacks.
		for (int i = 0; i < 200; i++) {
			Assert.True (game.CheckForChallenge ());
		}
		Press (game, "Start");
		game.LoadArea ("Hospital");
		game.LoadArea ("Hospital");
		Assert.Equal ("10", game.sSanity.text);
		for (int i = 0; i < 200; i++) {
			Assert.False (game.CheckForChallenge ());
		}
		// At sanity 2 this roll attacks, but never in the Town Square.
		for (int i = 0; i < 4; i++) {
			// At 2 sanity per Flee, four take sanity from 10 to 2.
			game.Choice ("ZombieFight", "Flee");
		}
		UnityEngine.Random.InitState (1);
		game.LoadArea ("Center");
		Assert.EndsWith ("You are safe...for now...", game.warning.text);
	}

	[Fact]
	public void ClockCarriesIntoNextHour (){
		GameEngine game = Launch ();
		// Launch leaves 09:01 PM, so 59 one-minute steps land exactly on 10:00 PM.
		Assert.Equal ("09:01 PM", game.sTime.text);
		string time = string.Empty;
		// GetTime(2) adds exactly one minute.
		for (int i = 0; i < 59; i++) {
			time = game.GetTime (2);
		}
		Assert.Equal ("10:00 PM", time);
	}

	[Fact]
	public void CheckPassesAtDifficultyAndFailsNineBelow (){
		GameEngine game = Scene.Build ();
		// Build without Start is enough here; 200 rounds per case make a rolled pass or fail
		// unlikely to slip through.
		for (int i = 0; i < 200; i++) {
			Assert.True (game.Check (10, 10));
			Assert.False (game.Check (1, 10));
		}
	}
}
