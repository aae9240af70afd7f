/*
 * Runs a text adventure from one Unity MonoBehaviour. UI buttons call OptionPressed, which passes
 * the current area and the pressed label to Choice. Choice either redraws part of the screen
 * itself or calls LoadArea to build a new area. LoadArea sets the text fields, the six option
 * buttons through SetOptions, the music clip and the clock, then may roll a zombie encounter with
 * CheckForChallenge and applies the area-change sanity cost. Stats, visit counters, investigated
 * flags, the item sequence in items/currItem and the killer's address are shared fields that both
 * methods read and change. SetStats redraws the stats and puts up a loss screen when a stat
 * reaches 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Needs an AudioSource on the same GameObject, which Start fetches into GameMusic before the first
/// screen is drawn.
/// </summary>
public class GameEngine : MonoBehaviour {

	/// <summary>
	/// Each area picks one of these clips in LoadArea, and playback restarts only when the area
	/// name differs from the previous load.
	/// </summary>
	public AudioClip track_theme, track_police, track_hospital, track_death, track_zombie, track_cemetery, track_road;

	// ** Persistent Variables

	public AudioSource GameMusic;
	/// <summary>
	/// The six option buttons in display order. SetOptions writes label k to button k and hides any
	/// button whose label is empty.
	/// </summary>
	public GameObject opt1, opt2, opt3, opt4, opt5, opt6;
	/// <summary>
	/// Both arrays are rebuilt by every SetOptions and ClearOptions call, so they hold only the
	/// latest screen's buttons and labels.
	/// </summary>
	private GameObject[] options;
	private string[] optText;
	public Text title, description,  update, warning, sTime, sSanity, sHealth;

	/// <summary>
	/// Player stats. The Start choice sets health to 7 and sanity to 10, and SetStats ends the run
	/// when either is 0 or lower.
	/// </summary>
	private int iTime, iSanity, iHealth;
	/// <summary>
	/// Per-area visit state: 0 means the first-visit text is still to be shown, and LoadArea makes
	/// the value nonzero after showing it.
	/// </summary>
	private int theRoad, theHospital, thePolice, theCenter, thePrison, theMayor, theStreets, theGrave;
	/// <summary>
	/// bPolice, bHospital and bGrave turn true when that area's item or clue is taken, which
	/// changes the text and options offered there afterwards.
	/// </summary>
	private bool bRoad, bHospital, bPolice, bCenter, bPrison, bMayor, bStreets, bGrave;

	/// <summary>
	/// Area on screen, handed by OptionPressed to Choice. Screens drawn inside Choice without
	/// LoadArea keep this value, so their labels are handled under the same area.
	/// </summary>
	public string AreaLoaded;
	/// <summary>
	/// True only on the launch that first writes the firstPlay key; it picks the main menu wording.
	/// </summary>
	private bool bFirstPlay;
	/// <summary>
	/// Items the player holds. UpdateInventory joins them into sInventory, and area checks search
	/// that joined text rather than this list.
	/// </summary>
	List<string> list_inventory = new List<string> ();
	/// <summary>
	/// Parallel story tables filled by SetAdventure. items is read at currItem, so the slot order
	/// is the order in which pickups are handed out.
	/// </summary>
	string[] locs = new string[4];
	string[] items = new string[4];
	private string loc1, loc2, loc3, item1, item2, item3;
	/// <summary>
	/// Index of the next item to award. Each pickup adds items[currItem] to the backpack and
	/// advances it. For example, the Center gives items[0] and moves it to 1, so the Police cell
	/// then offers items[1].
	/// </summary>
	private int currItem;
	private int currLoc;
	/// <summary>
	/// Empty until the Police Station yields the Billy Club. The fight menu puts it in the second
	/// button, which stays hidden while this is empty.
	/// </summary>
	private string sWeapon = string.Empty;

	public Text sInventory;
	/// <summary>
	/// Area name from the previous LoadArea call; a different name triggers the music restart and
	/// the 1 sanity loss.
	/// </summary>
	private string lastArea;
	/// <summary>
	/// Game clock advanced by GetTime; hours keep counting past 12 without wrapping.
	/// </summary>
	private int TimeMinutes;
	private int TimeHours;
	/// <summary>
	/// Each Continue that starts a fight sets zombie health to 3 and the round to 1; each round
	/// subtracts the hero's damage and adds 1 to the round.
	/// </summary>
	private int iZombieHealth, iCombatRound;
	/// <summary>
	/// Area reloaded by the fight's own Continue; every Continue that starts a fight sets it.
	/// </summary>
	private string lastLocation;
	/// <summary>
	/// Move chosen for the coming fight round. Choice clears it before every fight option and sets
	/// it only for the four attack moves.
	/// </summary>
	private string attackMove;

	/// <summary>
	/// Three-digit house number and street drawn once by GetKillerHome. The number is offered on
	/// every street's house list, and the street is revealed in the Hospital.
	/// </summary>
	private string killerhome_number, killerhome_street;
	// Use this for initialization
	void Start () {

		// The killer's address and the item order are fixed before any screen is drawn, because
		// later screens read them.
		GetKillerHome();
		SetAdventure();
		currItem = 0;
		currLoc = 0;

		// Fetched before LoadArea below, which assigns GameMusic.clip.
		GameMusic = GetComponent<AudioSource>();

		// High Score Recording \\
		if (!PlayerPrefs.HasKey ("timesWon")) {
			// timesWon is raised by the THE END choice and read by the Road screen.
			PlayerPrefs.SetInt ("timesWon", 0);
		}
		// Play Records \\
		if (!PlayerPrefs.HasKey ("timesPlayed")) {
			PlayerPrefs.SetInt ("timesPlayed", 1);
		} else {
			// Each launch after the first adds 1. For example, a stored 2 becomes 3, and the Road
			// sign then reads 'Pop 3'.
			int plays = PlayerPrefs.GetInt ("timesPlayed");
			plays = plays + 1;
			PlayerPrefs.SetInt ("timesPlayed", plays);
		}
		// First Time \\
		if (!PlayerPrefs.HasKey ("firstPlay")) {
			// Only the launch that creates the key counts as a first play; later launches write 1
			// and get the welcome-back text.
			PlayerPrefs.SetInt ("firstPlay", 0);
			bFirstPlay = true;
		} else {
			PlayerPrefs.SetInt ("firstPlay", 1);
			bFirstPlay = false;
		}
		list_inventory.Clear ();
			
		// MainMenu is the entry screen, and its Start and Exit labels are handled in Choice.
		LoadArea ("MainMenu");
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Fills locs and items in parallel. Slot k of items is the k-th item awarded as currItem
	/// advances, and the Hospital's Keep Calm success tests for the last slot.
	/// </summary>
	public void SetAdventure(){
		
		int random_start = Random.Range (1,2);
		switch (random_start) {
			case 1:
				locs [0] = "Police Station";
				items [0] = "Police Badge";
				locs [1] = "Graveyard";
				items [1] = "Note";
				locs [2] = "Hospital";
				items [2] = "Hospital ID";
				break;
			case 2:
				locs [0] = "Graveyard";
				items [0] = "Note";
				locs [1] = "Police Station";
				items [1] = "Police Badge";
				locs [2] = "Hospital";
				items [2] = "Hospital ID";
				break;
			case 3:
				locs [0] = "Hospital";
				items [0] = "Hospital ID";
				locs [1] = "Graveyard";
				items [1] = "Note";
				locs [2] = "Police Station";
				items [2] = "Police Badge";
				break;
		}


		// Set outside the switch so the final slot holds 'Killer's Street' whichever arrangement
		// is chosen.
		items [3] = "Killer's Street";

	}

	/// <summary>
	/// Rebuilds the label from the list on each call; for example, Police Badge and Note give
	/// 'Backpack, Police Badge, Note'. Area checks test substrings of this text, so it must be
	/// refreshed after list_inventory.Add and before such a test.
	/// </summary>
	public void UpdateInventory(){
		sInventory.text = "Backpack";
		foreach(string item in list_inventory){
			sInventory.text += ", "+item;
		}
	}
		
	/// <summary>
	/// Builds the screen for areaName in a fixed order. It refreshes the inventory, records the
	/// area, advances the clock, and fills the area's text, clip and options. It then rolls for a
	/// zombie, charges the area-change cost and last runs SetStats, which may replace everything
	/// with a loss screen.
	/// </summary>
	public void LoadArea(string areaName){
		UpdateInventory ();
		AreaLoaded = areaName;
		// Range(5,15) excludes 15, so each load advances the clock 5 to 14 minutes. MainMenu and a
		// first Road visit then overwrite this clock.
		sTime.text = GetTime(Random.Range(5, 15));
		switch (areaName) {
			case "MainMenu":
				GameMusic.clip = track_theme;
				title.text = "Main Menu";
				if (bFirstPlay) {
					description.text = "You have stumbled upon Murder by Numbers, a vintage storytelling game made to test your mind and investigatory skills.";
				} else {
					description.text = "Welcome back to Murder by Numbers, a vintage storytelling game made to test your mind and investigatory skills.";
				}
				if (bFirstPlay) {
					update.text = "If you are prepared to venture into the unknown and save a village stuck in a time unknown, tap below and test your resolve.";
				} else {
					update.text = "If you are prepared to return to the unknown and save a village stuck in a time unknown, tap below and test your resolve.";
				}
				warning.text = string.Empty;

				// The clock restarts at 9:00. GetTime(0) still adds 1 minute, so the menu shows
				// '09:01 PM'.
				TimeHours = 9;
				TimeMinutes = 0;
				sTime.text = GetTime (0);

				SetOptions ("Start", "Exit", string.Empty, string.Empty, string.Empty, string.Empty);
				// Resets visit counters and flags for a run; health and sanity are set by the
				// Start choice instead.
				theRoad = 0;
				theHospital = 0;
				thePolice = 0;
				theCenter = 0;
				theStreets = 0;
				theGrave = 0;
				theMayor = 0;
				thePrison = 0;
				bRoad = false;
				bHospital = false;
				bPolice = false;
				bCenter = false;
				bStreets = false;
				bGrave = false;
				bMayor = false;
				bPrison = false;
				break;
			case "Road":
				GameMusic.clip = track_road;
				title.text = "The Road";
				// Both counts come from PlayerPrefs values kept by Start and by the THE END
				// choice.
				int timesPlayed = PlayerPrefs.GetInt ("timesPlayed");
				int timesWon = PlayerPrefs.GetInt ("timesWon");
				// The first visit raises theRoad to 1, so every later visit takes the else branch,
				// costs sanity and loops back to the City Center option.
				if (theRoad == 0) {
					description.text = "A dirt road carries your weary feet down a rarely trodden path.  A heavy mist obscures vision beyond a few feet and a heavier miasma clouds your memory of how you got here and where 'here' is...";
					update.text = "After what seems like forever living out of your backpack, you come upon a sleepy town.  An old wooden sign, rotten with age and neglect says 'Roonmottin - Pop " + timesPlayed + "'.";
					if (timesWon > 0) {
						update.text += "  " + timesWon + " crosses lie in memorial on the way in to town.";
					}
					warning.text = "The only way to go seems to be towards the City Center.";
					TimeHours = 9;
					TimeMinutes = 0;
					sTime.text = "9:00 PM";
					theRoad++;
					SetOptions ("City Center", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				} else {
					description.text = "You return to the road out of town.  As you try to leave, your mind is assailed with thoughts that are not your own.";
					update.text = "As you look up, you find yourself in front of the town you just tried to leave...";
					warning.text = "The only way to go seems to be towards the city center.\n\nYou lose 1 Sanity!";
					// This loss plus the area-change cost below means that returning from the
					// Center costs 2 sanity in total.
					iSanity--;
					sTime.text = GetTime (5);
					SetOptions ("City Center", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				}
				break;
			case "Center":
				GameMusic.clip = track_theme;
				title.text = "Town Square";
				if (theCenter == 0) {
					description.text = "Unwalked cobblestones give way to the echoes of a once bustling town.  A dried fountain dominates the square.  As you are drawn to the fountain, a whispering wind speaks to you.";
					update.text = "'We are all lost - you're no different.  Free us and perhaps your own freedom will be won.  Begin at the " + locs [0] + " and the Home of the wicked one will reveal itself.'\n\nSuddenly you feel a " + items [0] + " in your hand.";
					warning.text = string.Empty;

					// The first visit awards items[0] and moves currItem and currLoc to 1; setting
					// theCenter to 1 stops a second award.
					currItem++;
					currLoc++;
					list_inventory.Add (items [0]);
					UpdateInventory ();
					SetOptions ("The Road", "Police", string.Empty, "Graveyard", string.Empty, string.Empty);
					theCenter = 1;
				} else {
					description.text = "You return to the cobblestones of the Town Center, the only footsteps are yours and the wind is now eerily silent.";
					update.text = "You feel at once a sense of peace and urgency as the wind's words echo in your ears.\n\n'Begin at the " + locs [0] + " and the Home of the wicked one will reveal itself.'";
					warning.text = string.Empty;
					SetOptions ("The Road", "Police", string.Empty, "Graveyard", string.Empty, string.Empty);
				}
				break;
			case "Police":
				GameMusic.clip = track_police;
				title.text = "Police Station";
				// Every Police load adds 1 health before the text is chosen, the first visit
				// included.
				iHealth++;
				sHealth.text = iHealth.ToString ();
				if (thePolice == 0) {
					description.text = "You come upon an old brick building, possibly 50 or 60 years old.  An insignia painted on the wall labels this as the local law enforcement.  From within, a blaring siren drowns out all sound.";
					update.text = "Discarded uniforms litter the ground, but your attention is soon drawn away.  Something about the sound of that siren makes it hard to think and a feeling of rage boils within your blood.";
					// LoseSanity(2) draws from Range(1,2), so it removes exactly 1 and the text
					// reads 'You lose 1 Sanity!'.
					warning.text = "You lose " + LoseSanity (2) + " Sanity!";
					SetOptions ("Investigate", string.Empty, "City Center", "Hospital", string.Empty, string.Empty);
					thePolice = 1;
				} else {
					description.text = "You return to the Police Station, your thoughts still swimming from the sound of the siren.  Once again, the rage boils within you giving you strength for the challenges ahead.";
					// bPolice turns true once the cell item is taken; after that, a return visit
					// costs no extra sanity here.
					if (bPolice) {
						update.text = "You have already investigated this place fully and hope that the inexplicable rage you feel here will empower the rest of your investigation.";
						warning.text = string.Empty;
					} else {
						update.text = "You think to yourself 'There must be some clue within the station or perhaps a survivor...'";
						warning.text = "You lose " + LoseSanity(2) + " Sanity!";
					}
					SetOptions ("Investigate", string.Empty, "City Center", "Hospital", string.Empty, string.Empty);
				}
				break;
			case "Hospital":
				GameMusic.clip = track_hospital;
				title.text = "Hospital";
				// Every Hospital load adds 1 sanity, the first visit included.
				iSanity++;
				if (theHospital == 0) {
					description.text = "You make your way to St Mercy Hospital.  The building is one of the largest in town and it's once pure facade now gives way to an ugly, graying building.";
					update.text = "From within, you can faintly hear the sound of laughter.  Although the prospect of finding another living person is hopeful, you prepare yourself for the worst.";
					warning.text = string.Empty;
					theHospital = 1;
					SetOptions ("Investigate", "City Center", string.Empty, string.Empty, string.Empty, string.Empty);
				} else {
					description.text = "You return to St. Mercy Hospital, and the maddening horrors that lie within.";
					// Once bHospital is set, the first button is hidden so Investigate can't be
					// chosen again.
					if (bHospital) {
						update.text = "Having spent enough time in this house of horrors, you know there is nothing left to discover within.";
						warning.text = string.Empty;
						SetOptions (string.Empty, "City Center", string.Empty, string.Empty, string.Empty, string.Empty);
					} else {
						update.text = "Again, the faint laughter seems ever closer and impossibly far away.  A place so evil must be protecting something of value.";
						warning.text = string.Empty;
						SetOptions ("Investigate", "City Center", string.Empty, string.Empty, string.Empty, string.Empty);
					}
					SetStats ();
				}
				break;
			case "Graveyard":
				GameMusic.clip = track_cemetery;
				title.text = "Graveyard";
				if (theGrave == 0) {
					description.text = "You soon find yourself walking an old dirt path and find yourself just outside the city limits.  A feeling of calm surrounds you...but then you come rusted iron gates that read 'Roonmottin Cemetery'.  As you stand here, a feeling of utter dread fills your mind and a whispering wind fills your ears.\n\n'The Living has no business here...'";
					// Tests the joined backpack text, so any item name containing 'Cemetery Key'
					// passes.
					if (sInventory.text.Contains ("Cemetery Key")) {
						update.text = "You notice a large keyhole in the old gate.  You think your CEMETERY KEY will fit, but something ominous about the graveyard urges you to stay away.";
						warning.text = string.Empty;
						SetOptions ("Investigate", string.Empty, "City Center", "Hospital", string.Empty, string.Empty);
					} else {
						update.text = "The gate seems locked, awaiting the touch of an ancient key.  But there may be another way inside.";
						warning.text = string.Empty;
						SetOptions ("Climb Gate", "City Center", "Hospital", string.Empty, string.Empty, string.Empty);
					}
				}
				break;
			case "Streets":
				GameMusic.clip = track_theme;

				title.text = "City Streets";
				// Every visit shows the same text; theStreets only records that the area was
				// reached.
				theStreets = 1;
				description.text = "You find yourself among the homes of the former residents of Roonmottin.  Quiet dirt roads and cracked pavement criss cross in a non-sensical pattern, like the drawings of a child.'";
				update.text = "More than a dozen streets seem to meet here, but only a few draw your attention.  Fate it seems has drawn you here and if you can know where you're going, maybe you'll get out of this alive...";
				warning.text = "Which street will you follow?";
				// Street labels must match Choice's Streets cases exactly, or the press does
				// nothing.
				SetOptions ("City Center", "Elm Street", "Craven Street", "Baker Street", "Fleet Street", "Main Street");

				break;
			case "ZombieFight":
				GameMusic.clip = track_zombie;
				// The title shows iCombatRound before this round adds 1 to it near the end of the
				// case.
				title.text = "Zombie Attack! (Round "+iCombatRound+")";

				description.text = "The unliving stands before you.  Once upon a time this may have been a man, but now it is an unliving beast that has one goal...BRAINS!!!";

				// Range(1,2) yields only 1, so case 1 is the zombie attack that runs each round.
				int zombieAttack = Random.Range (1, 2);
				switch (zombieAttack){
					case 1:
						update.text = "The Zombie lunges forward with it's unnatural strength";
						// The zombie rolls 5..14 and the hero iHealth+1..iHealth+9, and the hero
						// evades only on a strictly higher roll. For example, at health 7 the hero
						// rolls 8..16, so a 10 against the zombie's 10 still takes 2 damage.
						int zombiePower_1 = Random.Range (5, 15);
						int heroPower_1 = Random.Range ((iHealth + 1), (iHealth + 10));

						if (heroPower_1 > zombiePower_1) {
							update.text += ", which you nimbly evade.";
							warning.text = "You take no damage.";
						} else {
							update.text += ", tearing and scraping at your flesh.";
							warning.text = "You take 2 damage.";
							iHealth -= 2;
							SetStats ();
						}
						break;
				}

				// Also fixed at 1 by Range(1,2), so the hero's move is resolved each round.
				int heroAttack = Random.Range (1, 2);
				switch (heroAttack) {
					case 1:
						// The hero's roll uses sanity for "Use Wits" and health for every other
						// move. The hero's attack lands when it is at least zombieWits_1 (5..14),
						// so the hero misses only when zombieWits_1 is strictly greater.
						int heroWits_1 = 0;
						if (attackMove == "Use Wits") {
							heroWits_1 = Random.Range (iSanity + 1, iSanity + 10);
						} else {
							heroWits_1 = Random.Range (iHealth + 1, iHealth + 10);
						}
						int zombieWits_1 = Random.Range (5, 15);

						if (zombieWits_1 > heroWits_1) {
							switch (attackMove) {
							case "Kick":
								update.text += "\n\nYour feeble kick does nothing to the Zombie.";
								warning.text += "\nZombie takes no damage.";
								break;
							case "Haymaker":
								update.text += "\n\nYour wild doublefisted swing misses completely, opening you up to an attack and exhausting you.";
								warning.text += "\nYou lose 2 Power.";
								iHealth -= 2;
								SetStats ();
								break;
							case "Use Wits":
								update.text += "\n\nYou fail to outsmart the Zombie - a creature without an actual brain...";
								warning.text += "\nYou lose 1 Sanity";
								iSanity--;
								SetStats ();
								break;
							case "Billy Club":
								update.text += "\n\nYou swing with the metal club, but you inexperience shows.";
								warning.text += "\nZombie takes no damage.";
								break;
							}
						} else {
							switch (attackMove) {
							case "Kick":
								update.text += "\n\nYour kick lands solidly against the creatures chest and you hear the cracking of bones and stagger the Zombie.";
								warning.text += "\nZombie takes 1 damage.";
								iZombieHealth -= 1;
								break;
							case "Haymaker":
								update.text += "\n\nYour Haymaker pummels the Zombie, causing major damage to the crumbling corpse.";
								warning.text += "\nZombie takes 3 damage.";
								iZombieHealth -= 3;
								iHealth -= 1;
								SetStats ();
								break;
							case "Use Wits":
								update.text += "\n\nRealizing the Zombie has problems with hard turns, you use that to your advantage.  The creature stumbles over some of the wreckage and falls into shrapnel and broken glass.";
								warning.text += "\nZombie takes 2 damage.";
								iZombieHealth -= 2;
								break;
							case "Billy Club":
								update.text += "\n\nYou get a solid swing on the Zombie with the steel club, crunching some of it's now dusty bones as a few ribs break under the weight of your swing.";
								warning.text += "\nZombie takes 2 damage.";
								iZombieHealth -= 2;
								break;
							}
						}
						break;
				}
				// A killing blow overwrites the round's warning lines. The rewards of 1..2 sanity
				// and 1..2 health are added before the sanity floor below.
				if (iZombieHealth <= 0) {
					warning.text = "The Zombie falls to the ground a lifeless husk.";
					// Each adds 1 or 2.
					int addSanity = Random.Range (1, 3);
					iSanity += addSanity;
					int addHealth = Random.Range (1, 3);
					iHealth += addHealth;
				} else if (iZombieHealth > 0 && iZombieHealth < 3) {
					warning.text = "You've hurt the Zombie, but it shows no signs of relenting.";
				}
				iCombatRound++;

				// A win guarantees at least 5 sanity. For example, sanity 3 with a reward of 1 is
				// 4, which is raised to 5; with a reward of 2 it is 5, which gets +2 to reach 7.
				if (iZombieHealth <= 0) {
					if (iSanity < 5) {
						iSanity = 5;
					} else {
						iSanity += 2;
					}
					SetOptions ("Continue", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
					SetStats ();
				} else {
					// Menu for the next round: Kick, the weapon if held, Haymaker only above 5
					// health, and Use Wits only above 5 sanity. Empty labels hide those buttons,
					// and Flee stays in the last button.
					string one = "Kick";
					string two = sWeapon;
					string three;
					if (iHealth > 5) {
						three = "Haymaker";
					} else {
						three = string.Empty;
					}
					string four;
					if (iSanity > 5) {
						four = "Use Wits";
					} else {
						four = string.Empty;
					}
					string five = string.Empty;
					string six = "Flee";
					SetOptions (one, two, three, four, five, six);
				}
				break;
			default:
				GameMusic.clip = track_theme;
				break;
		}

		// The zombie roll skips the menu and fight screens. CheckForChallenge runs before the
		// Center test, so it still rolls and logs at the Center, but the Center never shows the
		// encounter.
		if (areaName != "MainMenu") {
			//check for zombies
			if (areaName != "ZombieFight") {
				if (CheckForChallenge () && areaName != "Center") {
					warning.text += "\nYou have attracted the living dead!";
					// Continue replaces the area's options. The current area's Continue case in
					// Choice starts the fight and saves that area in lastLocation.
					SetOptions ("Continue", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				} else {
					warning.text += "\nYou are safe...for now...";	
				}
			}
		}
		// Repeated loads of the same area, such as each fight round, keep the music playing and
		// skip the sanity cost.
		if (areaName != lastArea) {
			GameMusic.Stop ();
			GameMusic.Play ();
			// LoseSanity(1) always removes exactly 1.
			LoseSanity (1);
		}
		// Stats are set last, so a drop to 0 from the area change shows as a loss; the main menu
		// has no stats yet.
		if (areaName != "MainMenu") {
			SetStats();
		}
		// Stored last so the comparison above sees the previous area.
		lastArea = areaName;
	}

	/// <summary>
	/// Redraws both stats, then checks sanity before health. When both are 0 or less, the health
	/// loss screen is written last and is the one shown. The empty SetOptions hides every button,
	/// so no further choice can be made.
	/// </summary>
	public void SetStats(){
		sSanity.text = iSanity.ToString ();
		sHealth.text = iHealth.ToString ();
		if (iSanity <= 0) {
			GameMusic.Stop ();
			GameMusic.clip = track_death;
			GameMusic.Play ();
			title.text = "Driven Mad";
			description.text = "The horrors of Roonmottin have driven you completely mad.  You are now lost, like so many before you in the town without hope.";
			update.text = "Please try again and don't forget to return to our booth for a tip on how to win next time!";
			warning.text = "You have lost due to lack of Sanity.";
			SetOptions (string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
		}
		if (iHealth <= 0) {
			GameMusic.Stop ();
			GameMusic.clip = track_death;
			GameMusic.Play ();
			title.text = "Zombie Food";
			description.text = "You have been killed by the horrors of Roonmottin.  Your corpse shall serve as more fuel for the fire to serve Roonmottin until the end of time.";
			update.text = "Please try again and don't forget to return to our booth for a tip on how to win next time!";
			warning.text = "You have lost due to lack of Power.";
			SetOptions (string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Range(1, maxLoss) excludes maxLoss, so the loss is 1..maxLoss-1, which is 1 for maxLoss 2.
	/// Sanity is floored at 0 and its label updated, but no loss screen is drawn here; that comes
	/// from SetStats.
	/// </summary>
	public string LoseSanity(int maxLoss){
		int loss = Random.Range (1, maxLoss);
		iSanity -= loss;
		if (iSanity < 0) {
			iSanity = 0;
		}
		sSanity.text = iSanity.ToString ();
		return loss.ToString ();
	}

	public bool CheckForChallenge(){
		// For example, sanity 7 gives 30; chance is 1..99, so values 1..29 trigger an encounter,
		// 29 in 99. Sanity 10 or more gives 0 and never triggers, while sanity 0 gives 100 and
		// triggers on every roll.
		int sanityPercentage = (10 - iSanity) * 10; 
												
		if (sanityPercentage < 0) {
			sanityPercentage = 0;
		}
		int chance = Random.Range (1, 100);
		Debug.Log (chance + " vs " + sanityPercentage);
		if (chance < sanityPercentage) {
			//attack
			return true;
		}
		return false;
	}

	public void Combat(){

	}

	/// <summary>
	/// Needs opt1..opt6 assigned, each with a Text child. ClearOptions first reactivates every
	/// button, which also lets GetComponentInChildren find each label, since by default it searches
	/// only active objects. For example, ('Leave', '', '', '', '', '') leaves one visible button.
	/// </summary>
	public void SetOptions(string text1, string text2, string text3, string text4, string text5, string text6){
		ClearOptions ();
		options = new GameObject[]{ opt1, opt2, opt3, opt4, opt5, opt6 };	
		optText = new string[]{ text1, text2, text3, text4, text5, text6 };
		int i = 0;
		foreach (GameObject go in options) {
			go.GetComponentInChildren<Text> ().text = optText [i];
			if (go.GetComponentInChildren<Text> ().text == string.Empty) {
				go.SetActive (false);
			}
			i++;
		}
	}

	/// <summary>
	/// Reactivates all six buttons; SetOptions replaces the emptied optText right after.
	/// </summary>
	public void ClearOptions(){
		options = new GameObject[]{ opt1, opt2, opt3, opt4, opt5, opt6 };
		optText = new string[]{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
		foreach (GameObject go in options)
		{
			go.SetActive (true);
		}
	}

	public string GetTime(int maxMinutes){
		// Range(1, maxMinutes) excludes the bound, so GetTime(0) and GetTime(1) both add 1 minute,
		// because Unity returns the minimum when the range is empty or inverted. A step of at most
		// 14 minutes means one subtraction of 60 is enough to keep minutes below 60.
		int random_minutes = Random.Range (1, maxMinutes);
		TimeMinutes += random_minutes;
		// For example, 55 minutes plus a step of 10 gives 65, which becomes minute 05 of the next
		// hour.
		if (TimeMinutes >= 60) {
			TimeMinutes -= 60;
			TimeHours++;
		}
		// Hours count on from noon, so 12 shows as "12:00 AM", 13 as "01:00 AM" and 24 as noon.
		string ToD = ((TimeHours + 11) % 12 + 1).ToString("00") + ":" + TimeMinutes.ToString("00");
		// TimeHours/12 is odd for hours 12..23, so those show AM, while 0..11 and 24..35 show PM;
		// 9 hours gives '09:xx PM'.
		if (TimeHours / 12 % 2 == 1) {
			ToD += " AM";
		} else {
			ToD += " PM";
		}
		return ToD;
	}

	public void OptionPressed (GameObject buttonPressed){
		// The button's label text is the action key. Choice matches on these exact strings, so a
		// label and its case must stay identical.
		Choice (AreaLoaded, buttonPressed.GetComponentInChildren<Text> ().text);
	}

	/// <summary>
	/// Dispatches on the area recorded by LoadArea, then on the pressed label. Branches either call
	/// LoadArea for a new area or redraw text and buttons in place. In-place screens leave
	/// AreaLoaded unchanged, so their follow-up labels are handled under the same area, and labels
	/// with no case do nothing.
	/// </summary>
	public void Choice(string area, string option){
		switch (area) {
		    case "MainMenu":
			    switch (option) {
			        case "Start":
				        Debug.Log ("Start Pressed");
				        // A new run starts at health 7 and sanity 10.
				        iHealth = 7;
				        iSanity = 10;
				        theRoad = 0;
				        sTime.text = "9:00 PM";
				        thePolice = 0;
				        theHospital = 0;
				        LoadArea ("Road");
				        break;
			        case "Exit":
				        Debug.Log ("Game closed.");
				        Application.Quit ();
				        break;
			    }
			    break;
		    case "Streets":
			    switch(option) {
		            case "Continue":
			            // Each area's Continue starts a fight the same way: zombie health 3, round
			            // 1, and the return area saved for the fight's own Continue.
			            iZombieHealth = 3;
			            iCombatRound = 1;
			            lastLocation = area;
			            LoadArea ("ZombieFight");
			            break;
		            case "Baker Street":
			            description.text = "Baker Street\n\n";
			            update.text = string.Empty;
			            warning.text = string.Empty;

			            // The killer's number shares the list with the fixed house numbers. Its
			            // digits come from 1..8, so it can equal 375 or 666 but never 450 or 911.
			            SetOptions ("Back", killerhome_number, "375", "450", "666", "911");
			            break;
		            case "Elm Street":
			            description.text = "Elm Street\n\nIf ever there was a street whose name was cursed through time and space, it is Elm Street.  The homes of this street all sit on cul de sacs, a picturesque community - seemingly frozen in time.";
			            update.text = "What house number would you like to visit?";
			            warning.text = string.Empty;

			            SetOptions ("Back", killerhome_number, "375", "450", "666", "911");
			            break;
		            case "Craven Street":
			            description.text = "Craven Street\n\n";
			            update.text = string.Empty;
			            warning.text = string.Empty;

			            SetOptions ("Back", killerhome_number, "375", "450", "666", "911");
			            break;
		            case "Fleet Street":
			            description.text = "Fleet Street\n\n";
			            update.text = string.Empty;
			            warning.text = string.Empty;

			            SetOptions ("Back", killerhome_number, "375", "450", "666", "911");
			            break;
		            case "Main Street":
			            description.text = "Main Street\n\n";
			            update.text = string.Empty;
			            warning.text = string.Empty;

			            SetOptions ("Back", killerhome_number, "375", "450", "666", "911");
			            break;
		            case "Back":
			            LoadArea ("Streets");
			            break;
            	}
			    break;
		    case "Road":
			    switch (option) {
			        case "City Center":
				        Debug.Log ("Pressed : Go to the City Center");
				        LoadArea ("Center");
				        break;
			        case "City Streets":
				        LoadArea ("Streets");
				        break;
			        case "Continue":
			            iZombieHealth = 3;
			            iCombatRound = 1;
			            lastLocation = area;
				        LoadArea ("ZombieFight");
				        break;
			    }
			    break;
			case "Center":
				switch (option) {
					case "The Road":
						Debug.Log ("Pressed : Go to the Road out of town");
						LoadArea ("Road");
						break;
					case "City Streets":
						LoadArea ("Streets");
						break;
					case "Police":
						LoadArea ("Police");
						break;
					case "Graveyard":
						LoadArea ("Graveyard");
						break;
				}
				break;
			case "Hospital":
				switch (option) {
					case "Investigate":
						Investigate ("Hospital", bHospital);
						break;
					case "Continue":
						iZombieHealth = 3;
						iCombatRound = 1;
						lastLocation = area;
						LoadArea ("ZombieFight");
						break;
					case "City Center":
						LoadArea ("Center");
						break;
					case "City Streets":
						LoadArea ("Streets");
						break;
					case "Leave":
						LoadArea ("Hospital");
						break;
					case "THE END":
						title.text = "You Win!";
						description.text = "Congratulations!  You are among the first to complete the MobileMUD module 'Murder by Numbers'.  Stay tuned to adventure deep within the home of the Villain of Roonmottin...LIZBEL!!!";
						update.text = "Don't forget to return to the SelvoTor booth at the Portland Retro Game Expo 2018 and tell your story for a chance to win a special prize!";
						warning.text = "Please close this app.";
						// High Score Recording \\
						int timesWon = PlayerPrefs.GetInt ("timesWon");
						timesWon++;
						PlayerPrefs.SetInt ("timesWon", timesWon);
						SetOptions (string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
						break;
					case "Keep Calm":
						// The extra option test sends Run, which arrives through goto, into the
						// failure branch. A calm attempt passes when sanity+1..sanity+9 rolls
						// above 15, so sanity 10 passes 4 in 9.
						if (option == "Keep Calm" && Check (iSanity, 15)) {
							description.text = "You slow your pace and try to keep calm.  You keep your mind at ease by counting the room numbers - 21,22,23,66,25";
							// The killer's street appears only when currItem has reached items[3];
							// otherwise update.text keeps the text from the previous screen.
							if (items [currItem] == "Killer's Street"){
								update.text = "Room 66 seems oddly out of place. As you enter, your mind is assailed with vicious imaginings of cannibalistic murder sprees through the eyes of the killer.  They always return home... to "+killerhome_street+"!";
							}warning.text = "You gain 2 Sanity!\n";
							bHospital = true;
							iSanity += 2;
							SetOptions ("THE END", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
							SetStats ();
						} else {
							// A failed attempt or a Run costs 3 sanity in total: 1 here and 2 below.
							iSanity--;
							description.text = "You run as fast as you can through the halls, always ending up back where you started.";
							update.text = "You quickly realize that if you don't calm down you'll die in these halls.";
							warning.text = string.Empty;
							iSanity-=2;
							SetOptions ("Keep Calm", "Run", string.Empty, string.Empty, string.Empty, string.Empty);
							SetStats ();
						}
						break;
					case "Run":
						goto case "Keep Calm";
				}
				break;
			case "Police":
				switch (option) {
					case "City Streets":
						LoadArea ("Streets");
						break;
					case "Investigate":
						// bPolice chooses between the first-entry cell screen and the return
						// screen with the club search.
						Investigate ("Police", bPolice);
						break;
					case "Open Cell":
						// Health check against 10: health 7 rolls 8..16 and passes on 11..16, 6 in
						// 9.
						if (Check (iHealth, 10)) {
							description.text = "You force the rusty cell open and rip the " + items [currItem] + " from the body.";
							if (items [currItem] == "Note") {
								update.text = "On the NOTE, it seems like the ramblings of a madman.  The only clue is the location of a gravestone within the Graveyard labeled 'Miss Clarice'";
							}
							if (items [currItem] == "Hospital ID") {
								update.text = "It looks like this is an identification card to allow access to the local hospital.  Perhaps there is more to be found out there.";
							}
							warning.text = "You gain 2 Sanity!";
							// The item is added and the label refreshed before currItem moves on,
							// so the index still names this item.
							list_inventory.Add (items [currItem]);
							UpdateInventory ();
							currItem++;
							currLoc++;
							bPolice = true;
							iSanity+=2;
							// Leave reloads Police through Choice, which shows the return text now
							// that bPolice is set.
							SetOptions ("Leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
							SetStats ();
						} else {
							description.text = "You try to open the cell, but are unable to summon enough strength to force the door.";
							update.text = "You think that you can probably get it to budge if you just keep trying, but the longer you stay here the more uneasy you become.";
							warning.text = "You Lose 1 Sanity!";
							iSanity--;
							SetStats ();
						}
						break;
					case "Leave":
						LoadArea ("Police");
						break;
					case "City Center":
						Debug.Log ("Pressed : Go to the City Center");
						LoadArea ("Center");
						break;
					case "Hospital":
						LoadArea ("Hospital");
						break;
					case "Continue":
						iZombieHealth = 3;
						iCombatRound = 1;
						lastLocation = area;
						LoadArea ("ZombieFight");
						break;
				}
				break;
			case "Graveyard":
				switch (option) {
					case "Hospital":
						LoadArea ("Hospital");
						break;
					case "Continue":
						iZombieHealth = 3;
						iCombatRound = 1;
						lastLocation = area;
						LoadArea ("ZombieFight");
						break;
					case "City Center":
						Debug.Log ("Pressed : Go to the City Center");
						LoadArea ("Center");
						break;
					case "City Streets":
						LoadArea ("Streets");
						break;
					case "Leave":
						LoadArea ("Graveyard");
						break;
					case "Climb Gate":
						description.text = "You get a good hold of the iron bars, using your belt to begin to scale the rusted surface.  As you look up, the gate is about fifteen feet tall and basophobia begins to set in.";
						// Success adds 1 health and 1 sanity and offers Investigate; failure costs
						// 2 health and keeps Climb Gate available to retry.
						if (Check (iHealth, 10)) {
							update.text = "You are able to scale the bars with ease and whisper high praise to yourself before taking in the sights and smells of the graveyard.";
							warning.text = string.Empty;
							SetOptions ("Investigate", string.Empty, "City Center", "Hospital", string.Empty, string.Empty);
							iSanity++;
							iHealth++;
							SetStats ();
						} else {
							update.text = "As you are nearly at the top of the gate, your belt slips and your hand gets caught on a rusty spike.  You fall on your back and the pain is followed by your own cracking bones.";
							warning.text = "You took heavy damage from the fall.";
							SetOptions ("Climb Gate", "City Center", "Hospital", string.Empty, string.Empty, string.Empty);
							iHealth -= 2;
							SetStats ();
						}
						break;
					case "Investigate":
						description.text = "Within the gates, rolling hills dot the landscape, covered in stones for various family graves.  How many people must have lived here?  How much fuel for the madness that covers this town?";
						if (bGrave) {
							update.text = "You look around the graveyard and though the feeling of dread continues, you realize it's just paranoia and there's nothing of interest left in Roonmottin Cemetery.";
						} else if (sInventory.text.Contains ("Note")) {
							update.text = "In the distance you notice a grave labeled 'Clarice' and move quickly over.  All of a sudden, you lose your footing...";
							SetOptions ("Stand Up", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
						} else {
							update.text = "This place is huge, seeming to go on forever in every direction.  You feel like you'll need some kind of direction if anything is to be found here.";
						}
						break;
					case "Stand Up":
						description.text = "As you quickly jump to your feet you look above as a rain of dirt falls upon your head.  You're in a burial plot and people above are dumping shovels of dirt down on you.";
						update.text = "You're being buried alive!  You've got to think quick if you're going to survive.";
						SetOptions ("Disbelieve", "Climb Out", string.Empty, string.Empty, string.Empty, string.Empty);
						break;
					case "Disbelieve":
						// Sanity check against 11: sanity 8 rolls 9..17 and passes on 12..17, 6 in
						// 9.
						if (Check (iSanity, 11)) {
							update.text = "You shake your head, remember that you're alone and overcome this fear.  As you climb out, you notice an ID card for the local Hospital.";
							warning.text = "You have found the " + items [currItem] + "!";
							iSanity += 2;
							bGrave = true;
							list_inventory.Add (items [currItem]);
							UpdateInventory ();
							// With bGrave set, a later Investigate shows the nothing-left text
							// instead of the burial.
							currItem++;
							SetOptions ("Leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
							SetStats ();
						} else {
							update.text = "You try to remind yourself that you were alone...you scream at the people, but this is all too real...";
							warning.text = "You fall deeper into insanity as you are being buried alive.";
							iSanity--;
							SetStats ();
						}
						break;
					case "Climb Out":
						// Health check against 11; failure costs 1 health and 1 sanity and keeps
						// both options open for another try.
						if (Check (iHealth, 11)) {
							update.text = "You ignore the dirt, put your head down and plunge your fingers into the hard walls, climbing to the top.";
							if (items [currItem] == "Hospital ID") {
								update.text += "  As you climb out, you notice an ID card for the local Hospital.";
							}
							if (items [currItem] == "Police Badge") {
								update.text += "  As you climb out, you find a Police Badge that may grant you access to the Police Station.";
							}
							warning.text = "You have found the " + items [currItem] + "!";
							iSanity += 2;
							bGrave = true;
							list_inventory.Add (items [currItem]);
							UpdateInventory ();
							currItem++;
							SetOptions ("Leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
							SetStats ();
						} else {
							update.text = "You dig your nails into the hard walls and try to climb, but heavy dirt is poured on your head and you get momentarily blinded, falling to the floor.";
							warning.text = "You fall deeper into insanity as you are being buried alive.";
							iHealth--;
							iSanity--;
							SetStats ();
						}
						break;
				}
				break;
			case "ZombieFight":
				// Cleared before every fight option, so leaving by Continue or Flee leaves no move
				// behind. The next fight's opening round, entered through another area's Continue,
				// therefore has no hero attack.
				attackMove = string.Empty;
				switch (option) {
					case "Kick":
						attackMove = option;
						Debug.Log ("Pressed : Fight");
						LoadArea ("ZombieFight");
						break;
					case "Haymaker":
						attackMove = option;
						Debug.Log ("Pressed : Fight");
						LoadArea ("ZombieFight");
						break;
					case "Use Wits":
						attackMove = option;
						Debug.Log ("Pressed : Fight");
						LoadArea ("ZombieFight");
						break;
					case "Billy Club":
						attackMove = option;
						Debug.Log ("Pressed : Fight");
						LoadArea ("ZombieFight");
						break;
					case "Continue":
						// Returns to the area saved when the fight began; LoadArea then rolls for
						// another encounter there.
						LoadArea (lastLocation);
						break;
					case "Flee":
						// Range(1,2) gives 1, so fleeing costs 1 health and 2 sanity before
						// Continue returns to lastLocation.
						int fleeDamage = Random.Range (1, 2);
						iHealth -= fleeDamage;
						iSanity -= 2;
						description.text = "As you flee from the Zombie, it claws at your flesh and clothing.";
						update.text = "You successfully escape the Zombie, but not without consequences.  The bleeding soon stops, but you're still reeling from the horror of what you saw.";
						warning.text = string.Empty;
						SetOptions ("Continue", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
						SetStats ();
						break;
				}
				break;
		}
	}

	/// <summary>
	/// Each digit comes from Range(1,9), which is 1..8, so draws of 4, 1 and 7 give '417'; zero and
	/// nine never appear.
	/// </summary>
	public void GetKillerHome(){
		int number_first = Random.Range (1,9);
		int number_second = Random.Range (1,9);
		int number_third = Random.Range (1,9);
		string[] streets = new string[]{ "Baker Street", "Elm Street", "Craven Street", "Fleet Street", "Main Street" };
		killerhome_number = number_first.ToString () + number_second.ToString () + number_third.ToString ();
		// Range(0,5) gives indexes 0..4, so any of the five streets can be the killer's street.
		killerhome_street = streets [Random.Range (0, 5)];
	}

	/// <summary>
	/// Rolls Power+1..Power+9 (the upper bound is excluded) and succeeds only above difficulty. For
	/// example, Power 7 against difficulty 10 rolls 8..16 and succeeds on 11..16. With Power at or
	/// above difficulty it always succeeds; with Power+9 at or below difficulty it never does.
	/// </summary>
	public bool Check(int Power, int difficulty){
		int Roll = Random.Range ((Power + 1), (Power + 10));
		if (Roll > difficulty) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Draws the investigation screen in place for location, and investigated selects the
	/// return-visit text. Entry depends on substrings of the backpack text: 'Badge' for the Police
	/// Station and 'Hospital ID' for the Hospital.
	/// </summary>
	public void Investigate(string location, bool investigated){
		if (investigated == true) { //Investigated
			switch (location) {
			case "Police":
				if (sInventory.text.Contains ("Badge")) {
					description.text = "As you approach the building, you scan the POLICE BADGE at the security door and the old door clicks open.  The old door, unused in years gets stuck but you force it open with a show of strength.";
					update.text = "Within, the office is deshoveled showing signs of a fight.  Blood is spattered against the walls and in the holding cell.";
					if (bPolice == false) {
						update.text += "  Within the cell, a dead prisoner is clutching a NOTE.";
						warning.text = "You think that paper NOTE must be important.";
						SetOptions ("Open Cell", "Leave", string.Empty, string.Empty, string.Empty, string.Empty);
					} else {
						if (sWeapon == string.Empty) {
							// Health check against 8 for the club: health 7 rolls 8..16 and finds
							// it on 9..16. Once found, sWeapon is non-empty and the search is not
							// rolled again.
							if (Check (iHealth, 8) == true) {
								update.text = "This place, once a haven of protection and security is now just a husk, a mockery of justice and safety.\n\nAs you look around you spot a steel billy club, still in good condition.  It's no gun or holy hand grenade, but it'll do.";
								warning.text = "You have found the BILLY CLUB";
								sWeapon = "Billy Club";
								list_inventory.Add (sWeapon);
								UpdateInventory ();
								SetOptions ("Leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
							} else {
								update.text = "This place, once a haven of protection and security is now just a husk, a mockery of justice and safety.";
								warning.text = "There is nothing more to find here.";
								SetOptions ("Leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
							}
						} else {
							update.text = "This place, once a haven of protection and security is now just a husk, a mockery of justice and safety.";
							warning.text = "There is nothing more to find here.";
							SetOptions ("Leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
						}
					}
				} else {
					description.text = "As you approach the building, it looks like you need some kind of security clearance to get inside this building.";
					update.text = "Perhaps you will find a code or security card elsewhere.";
					SetOptions ("Leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				}

				break;
			case "Hospital":
				break;
			case "Graveyard":
				break;
			}
		} else {
			switch (location) {
			case "Police":
				if (sInventory.text.Contains ("Badge")) { // First Time
					description.text = "As you approach the building, you scan the POLICE BADGE at the security door and the old door clicks open.  The old door, unused in years gets stuck but you force it open with a show of strength.";
					// Names items[currItem] without taking it; the Open Cell case in Choice awards
					// it.
					update.text = "Within, the office is deshoveled showing signs of a fight.  Blood is spattered against the walls and in the holding cell.  Within the cell, a dead prisoner is clutching a " + items [currItem] + ".";
					warning.text = "You think that " + items [currItem] + " must be important.";
					SetOptions ("Open Cell", "Leave", string.Empty, string.Empty, string.Empty, string.Empty);
				} else {
					description.text = "As you approach the building, it looks like you need some kind of security clearance to get inside this building.";
					update.text = "Perhaps you will find a code or security card elsewhere.";
					SetOptions ("Leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				}
				break;
			case "Hospital":
				// Entry needs "Hospital ID" anywhere in the inventory text.
				if (sInventory.text.Contains ("Hospital ID")) {
					description.text = "You hold the ID CARD up to a still functional security system and the doors slide slowly open with a loud, stuttering pneumatic hiss.  Inside, the floors walls and ceiling are covered in spatters of blood.  Signs of struggle and loose syringes and broken medicine bottls lie on the floors.";
					update.text = "  As you make your way down the halls, you think you hear a low moan and become nervous.  You take a hall and then another and seem to enter rooms you know you just left.";
					warning.text = string.Empty;
					// Keep Calm and Run are handled under Hospital in Choice, since AreaLoaded is
					// still Hospital.
					SetOptions ("Keep Calm", "Run", string.Empty, string.Empty, string.Empty, string.Empty);
				} else {
					description.text = "You make your way up to the security door and realize it is still in functioning order.";
					update.text = "With no large implements or way to bypass it seems that you are unable to enter for now.";
					warning.text = string.Empty;
					SetOptions ("Leave", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				}
				break;
			}
		}
	}

}
