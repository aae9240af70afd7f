/*
 * A console loop takes the place of the engine's frames and input. Main builds the scene, sends
 * Start to the GameEngine object, prints the screen, then reads one line per turn. A line holding
 * the number of an active button, 1 to 6, calls OptionPressed with that button and reprints; any
 * other line gets a complaint and changes nothing. Reading stops at end of input or once
 * Application.quitting has fired. Show only reads the Text components and the music source, so the
 * screen is whatever GameEngine last wrote to them.
 */
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: builds the scene that the Inspector would wire, starts GameEngine and
// presses the button whose slot a person types.
public static class Scene {

	// The scene of the game, not yet started: GameEngine with its AudioSource, texts, six option
	// buttons each labelled by a Text on its child, and the seven tracks.
	public static GameEngine Build (){
		GameObject engineObject = new GameObject ("GameEngine");
		engineObject.AddComponent<AudioSource> ();
		GameEngine game = engineObject.AddComponent<GameEngine> ();

		game.title = NewText ("title");
		game.description = NewText ("description");
		game.update = NewText ("update");
		game.warning = NewText ("warning");
		game.sTime = NewText ("sTime");
		game.sSanity = NewText ("sSanity");
		game.sHealth = NewText ("sHealth");
		game.sInventory = NewText ("sInventory");

		game.opt1 = NewButton ("opt1");
		game.opt2 = NewButton ("opt2");
		game.opt3 = NewButton ("opt3");
		game.opt4 = NewButton ("opt4");
		game.opt5 = NewButton ("opt5");
		game.opt6 = NewButton ("opt6");

		game.track_theme = new AudioClip { name = "track_theme" };
		game.track_police = new AudioClip { name = "track_police" };
		game.track_hospital = new AudioClip { name = "track_hospital" };
		game.track_death = new AudioClip { name = "track_death" };
		game.track_zombie = new AudioClip { name = "track_zombie" };
		game.track_cemetery = new AudioClip { name = "track_cemetery" };
		game.track_road = new AudioClip { name = "track_road" };
		return game;
	}

	private static Text NewText (string name){
		return new GameObject (name).AddComponent<Text> ();
	}

	private static GameObject NewButton (string name){
		GameObject button = new GameObject (name);
		// The label is a Text on a child, so the button object itself has none and readers use
		// GetComponentInChildren.
		NewText (name + " label").transform.parent = button.transform;
		return button;
	}

	public static void Main (){
		bool quit = false;
		// The quit flag is checked before each read and after each press, so a quit raised inside
		// OptionPressed ends the loop without a reprint.
		Application.quitting += () => quit = true;
		GameEngine game = Build ();
		GameObject[] buttons = new GameObject[]{ game.opt1, game.opt2, game.opt3, game.opt4, game.opt5, game.opt6 };
		game.gameObject.SendMessage ("Start");
		Show (game, buttons);

		string line;
		while (!quit && (line = System.Console.ReadLine ()) != null) {
			int slot;
			// The conditions run left to right, so slot is known to be in 1..6 before it indexes;
			// typing 4 when only two buttons show is refused.
			if (int.TryParse (line, out slot) && slot >= 1 && slot <= 6 && buttons [slot - 1].activeSelf) {
				game.OptionPressed (buttons [slot - 1]);
				if (!quit) {
					Show (game, buttons);
				}
			} else {
				System.Console.WriteLine ("'" + line.Trim () + "' is not a button here.");
			}
		}
	}

	private static void Show (GameEngine game, GameObject[] buttons){
		System.Console.WriteLine ();
		System.Console.WriteLine ("== " + game.title.text + " ==");
		System.Console.WriteLine ("Time " + game.sTime.text + "   Sanity " + game.sSanity.text + "   Health " + game.sHealth.text);
		System.Console.WriteLine (game.description.text);
		System.Console.WriteLine (game.update.text);
		System.Console.WriteLine (game.warning.text);
		System.Console.WriteLine (game.sInventory.text);
		System.Console.WriteLine ("Music: " + (game.GameMusic.isPlaying ? game.GameMusic.clip.name : "none"));
		string line = string.Empty;
		for (int i = 0; i < buttons.Length; i++) {
			if (buttons [i].activeSelf) {
				line += "[" + (i + 1) + "] " + buttons [i].GetComponentInChildren<Text> ().text + "   ";
			}
		}
		System.Console.WriteLine (line.TrimEnd ());
	}
}
