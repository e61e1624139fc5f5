// The start: a short example program that plays Unity's part and no more. For each scene it builds
// the objects the scripts look up, runs frames with the stand-in's frame loop, presses buttons as
// tk2d (SendMessage by name) and NGUI (UIButton.current, then the public handler) do, and prints
// what each step did. The first argument is the level chosen in the selection scene (default 3).
using System;
using UnityEngine;

/// <summary>
/// Main plays four scenes in order against the shared scene list, PlayerPrefs and GameManager, and
/// prints each outcome; PlayerPrefs is never reset, so keys written in one section are still there
/// in later ones.
/// </summary>
public class Program
{
	static void Say (string what)
	{
		Console.WriteLine ("  -> " + what);
	}

	/// <summary>
	/// Lists each object as its name and its x position to two decimals, e.g. BtnPlay at 2.07 and
	/// BtnRate at 1.2 give "BtnPlay x 2.07, BtnRate x 1.20".
	/// </summary>
	static string X (params GameObject [] objects)
	{
		return string.Join (", ", Array.ConvertAll (objects, o => o.name + " x " + o.transform.position.x.ToString ("0.00")));
	}

	/// <summary>
	/// Makes objects prefix+from through prefix+to, both ends included, so Named ("Locked", 2, 8)
	/// gives seven objects, Locked2 to Locked8, at indexes 0 to 6; to = from - 1 gives an empty
	/// array.
	/// </summary>
	static GameObject [] Named (string prefix, int from, int to)
	{
		GameObject [] objects = new GameObject [to - from + 1];
		for (int i = from; i <= to; i++) {
			objects [i - from] = new GameObject (prefix + i);
		}
		return objects;
	}

	// NGUI sets the clicked button as UIButton.current, then calls the handler.
	static void Click (string button, Action handler)
	{
		// The button's name is the number the handler acts on: in section 4, "1" picks level 1 and
		// "2" picks bus 2.
		UIButton.current = new GameObject (button).AddComponent<UIButton> ();
		handler ();
	}

	public static void Main (string [] args)
	{
		// A first argument that is not a number makes int.Parse throw; level 3 is open, while
		// levels 6 to 8 are locked below and end the run after section 2.
		int level = args.Length > 0 ? int.Parse (args [0]) : 3;

		Console.WriteLine ("1. Main menu");
		tk2dSprite no = new GameObject ("no").AddComponent<tk2dSprite> ();
		GameObject [] buttons = { new GameObject ("BtnPlay"), new GameObject ("BtnRate"), new GameObject ("BtnFun") };
		GameObject quitPanel = new GameObject ("Quitpanel");
		// The quit panel starts shrunk to zero on x and y, and Escape grows it to full size.
		quitPanel.transform.localScale = new Vector3 (0f, 0f, 1f);
		GameObject mainMenu = new GameObject ("MainMenu");
		mainMenu.AddComponent<MainMenu> ();
		// Start runs on the first frame, not at AddComponent; 2 s is 128 frames, which is enough
		// for the entrance tweens to settle.
		Host.Run (2f);
		Say ("entrance: \"no\" sorting order " + no.SortingOrder + "; " + X (buttons));
		mainMenu.SendMessage ("RateBtnUp");
		mainMenu.SendMessage ("FunBtnUp");
		// Escape is held for exactly one frame, because 1/64 s rounds to one, and is then released
		// so that it is read once; the next 1.5 s lets the buttons slide out and the panel grow.
		Input.heldKeys.Add (KeyCode.Escape);
		Host.Run (1f / 64f);
		Input.heldKeys.Clear ();
		Host.Run (1.5f);
		Say ("Escape: " + X (buttons) + "; Quitpanel scale " + quitPanel.transform.localScale);
		mainMenu.SendMessage ("quit_No");
		Host.Run (1.5f);
		Say ("No: " + X (buttons) + "; Quitpanel scale " + quitPanel.transform.localScale);
		mainMenu.SendMessage ("PlayBtnUp");
		Say ("Play: game mode " + GameManager.Instance.i_GameMode + ", scene " + Application.loadedLevel);

		Console.WriteLine ("2. Level selection");
		for (int n = 6; n <= 8; n++) {
			PlayerPrefs.SetInt ("LEVEL_" + n + "_LOCKED", 1);
		}
		GameObject [] levels = Named ("Level", 1, 8);
		// Level 1 has no lock object, so Locked2 sits at index 0.
		GameObject [] locked = Named ("Locked", 2, 8);
		GameObject loading = new GameObject ("loading");
		loading.SetActive (false);
		GameObject back = new GameObject ("BackBtn");
		GameObject selectionScene = new GameObject ("SelectionScene");
		SelectionScene selection = selectionScene.AddComponent<SelectionScene> ();
		selection.locked = locked;
		selection.loading = loading;
		selection.BackBtn = back;
		Host.Run (2f);
		Say ("entrance: " + string.Join (", ", Array.ConvertAll (locked, o => o.name + (o.activeSelf ? " shown" : " hidden"))));
		Say (X (levels));
		selectionScene.SendMessage ("LoadNextlevel", level);
		// A refused choice leaves the current level as it was, and that is how a locked level is
		// told apart here.
		if (GameManager.Instance.i_CurrentLevel != level) {
			Say ("level " + level + " is locked: the choice is refused, scene " + Application.loadedLevel + " stays");
			return;
		}
		Say ("level " + level + " chosen: scene " + Application.loadedLevel + ", loading " + (loading.activeSelf ? "shown" : "hidden") + ", Back " + (back.activeSelf ? "shown" : "hidden"));

		Console.WriteLine ("3. Gameplay");
		GameObject dialog = new GameObject ("GameOverDialog");
		dialog.SetActive (false);
		new GameObject ("GamePlay").AddComponent<GameController> ().go_GameOverDialog = dialog;
		// These are fresh Level objects at x = 10 (N - 1), z = 20; with level 3, the arrow at the
		// origin should face (20, 0, 20), printed as (0.71, 0.00, 0.71).
		GameObject [] targets = Named ("Level", 1, 8);
		for (int n = 0; n < 8; n++) {
			targets [n].transform.position = new Vector3 (10f * n, 0f, 20f);
		}
		GameObject arrow = new GameObject ("Arrow");
		arrow.AddComponent<ArrowHandler> ();
		GameObject [] guides = { new GameObject ("arrowPointLeft"), new GameObject ("arrowPointLeft1"), new GameObject ("arrowPointLeft10"), new GameObject ("arrowPointLeft11"), new GameObject ("arrowPointLeft12") };
		guides [0].AddComponent<arrowPointLeft> ();
		guides [1].AddComponent<arrowPointLeft1> ();
		guides [2].AddComponent<arrowPointLeft10> ();
		guides [3].AddComponent<arrowPointLeft11> ();
		guides [4].AddComponent<arrowPointLeft12> ();
		GameObject trigger = new GameObject ("Trigger");
		trigger.AddComponent<gameoverTrigger> ();
		GameObject box = new GameObject ("Box");
		// Only the "box" tag ends the game; objects with other tags that leave the trigger are
		// ignored.
		box.tag = "box";
		Collider boxCollider = box.AddComponent<Collider> ();
		for (int leg = 1; leg <= 2; leg++) {
			// The first leg has one extra frame, the one whose Start begins the guide tweens, so
			// each print falls at the end of a one-second swing and the second leg brings the
			// guides back to the origin.
			Host.Run (leg == 1 ? 1f + 1f / 64f : 1f);
			Say ("after " + leg + " s: Arrow faces " + arrow.transform.forward + "; " + string.Join (", ", Array.ConvertAll (guides, o => o.name + " " + o.transform.position)));
		}
		trigger.SendMessage ("OnTriggerExit", boxCollider);
		Say ("box left the trigger: game-over dialog " + (dialog.activeSelf ? "shown" : "hidden") + ", timer " + (GameManager.Instance.b_IsTimeEnable ? "on" : "off"));

		Console.WriteLine ("4. NGUI menu");
		GameObject menuPanel = new GameObject ("menupannel");
		GameObject levelPanel = new GameObject ("levelPanel");
		GameObject busPanel = new GameObject ("busselection_panel");
		levelPanel.SetActive (false);
		busPanel.SetActive (false);
		MenuController menu = new GameObject ("MenuController").AddComponent<MenuController> ();
		menu.menupannel = menuPanel;
		menu.levelPanel = levelPanel;
		menu.busselection_panel = busPanel;
		menu.levellocked = Named ("levellocked", 0, 6);
		Func<string> panels = () => "menu " + menuPanel.activeSelf + ", levels " + levelPanel.activeSelf + ", buses " + busPanel.activeSelf;
		// One frame runs Start; levelLocked and Metrobuss were never set in this run, so Start
		// seeds both as 1 and all seven lock icons are shown.
		Host.Run (1f / 64f);
		Say ("Start: levelLocked " + PlayerPrefs.GetInt ("levelLocked") + ", Metrobuss " + PlayerPrefs.GetInt ("Metrobuss") + "; lock icons shown: " + Array.FindAll (menu.levellocked, o => o.activeSelf).Length);
		menu.palyMethod ();
		Say ("Play: " + panels ());
		menu.backButton2 ();
		menu.backButton ();
		Say ("Back: " + panels ());
		menu.palyMethod ();
		Say ("Play again: " + panels ());
		menu.rateUs ();
		menu.moreGames ();
		Click ("1", menu.levelMethod);
		Say ("level 1: Currentlevel " + PlayerPrefs.GetInt ("Currentlevel") + "; " + panels ());
		// Bus 2 is stored as Metrobuss, and the "Track" scene is loaded by name.
		Click ("2", menu.busselection_Method);
		Say ("bus 2: Metrobuss " + PlayerPrefs.GetInt ("Metrobuss") + ", scene \"" + Application.loadedLevelName + "\"");
		menu.quitYes ();
		Say ("Yes on quit: quit " + (Application.quitRequested ? "requested" : "not requested"));
	}
}
