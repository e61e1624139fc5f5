/*
 * Drives an NGUI menu. Start makes sure the PlayerPrefs keys "levelLocked" (the count of open
 * levels) and "Metrobuss" (the chosen bus) exist, with a default of 1. It then shows a lock
 * overlay on each level that is not yet open. Play swaps the menu panel for the level panel. A
 * level button is accepted only up to the unlock count, and then the bus panel opens. A bus button
 * saves the bus number and loads the "Track" scene. Button handlers read their number from the
 * clicked button's name.
 */
using UnityEngine;
using System.Collections;

public class MenuController : MonoBehaviour
{

	public GameObject levelPanel;

	public GameObject busselection_panel;

	public GameObject [] levellocked;
	public GameObject [] bus_Locked;
	public GameObject menupannel;
	public UISprite [] levels_Sprite;
	public UISprite [] busSprites;
	int currentScreen=1;

	// Use this for initialization
	void Start ()
	{
		currentScreen=1;
		// Writing an existing value back leaves it as it was. A missing key becomes 1, so only the
		// first level starts open.
		if (PlayerPrefs.HasKey ("levelLocked")) {
			PlayerPrefs.SetInt ("levelLocked", PlayerPrefs.GetInt ("levelLocked"));
		} else {
			PlayerPrefs.SetInt ("levelLocked", 1);
		}
		
		if (PlayerPrefs.HasKey ("Metrobuss")) {
			PlayerPrefs.SetInt ("Metrobuss", PlayerPrefs.GetInt ("Metrobuss"));
		} else {
			PlayerPrefs.SetInt ("Metrobuss", 1);
		}
		
		//Level Locked Unlocked///////
		levellocked [0].SetActive (PlayerPrefs.GetInt ("levelLocked") > 1 ? false : true);
		// Overlay k covers level k+2 and stays shown while levelLocked is at most k+1. For
		// example, levelLocked 3 hides overlays 0 and 1 (levels 2 and 3) and shows overlays 2–6.
		levellocked [1].SetActive (PlayerPrefs.GetInt ("levelLocked") > 2 ? false : true);
		levellocked [2].SetActive (PlayerPrefs.GetInt ("levelLocked") > 3 ? false : true);
		levellocked [3].SetActive (PlayerPrefs.GetInt ("levelLocked") > 4 ? false : true);
		levellocked [4].SetActive (PlayerPrefs.GetInt ("levelLocked") > 5 ? false : true);
		levellocked [5].SetActive (PlayerPrefs.GetInt ("levelLocked") > 6 ? false : true);
		levellocked [6].SetActive (PlayerPrefs.GetInt ("levelLocked") > 7 ? false : true);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void palyMethod ()
	{ 
		levelPanel.SetActive (true);
		menupannel.SetActive (false);
	}

	public void busselection_Method ()
	{
		// The clicked button's name must be a plain integer; int.Parse throws on anything else.
		// Numbers other than 1–4 save nothing and load nothing.
		int number = int.Parse (UIButton.current.name);
		Debug.Log ("Current Bus >>" + number);
		
		if (number == 1) {
			PlayerPrefs.SetInt ("Metrobuss", 1);
			Application.LoadLevel ("Track");
		}
		
		if (number == 2) {
			PlayerPrefs.SetInt ("Metrobuss", 2);
			Application.LoadLevel ("Track");
		}
		
		if (number == 3) {
			PlayerPrefs.SetInt ("Metrobuss", 3);
			Application.LoadLevel ("Track");
		}
		
		if (number == 4) {
			PlayerPrefs.SetInt ("Metrobuss", 4);
			Application.LoadLevel ("Track");
		}
	}
	public void levelMethod ()
	{
		int number = int.Parse (UIButton.current.name);
		Debug.Log ("Current level >>" + number);
		
		// A level above the stored unlock count is ignored. Nothing loads here; an accepted level
		// is saved as "Currentlevel" and the bus panel is shown.
		if (number <= PlayerPrefs.GetInt ("levelLocked")) {
			PlayerPrefs.SetInt ("Currentlevel", number);
			busselection_panel.SetActive (true);
		}
	}
	
	
	public void quitYes ()
	{
		Application.Quit ();
	}
	
	/// <summary>
	/// Only re-shows the menu panel and hides no other panel.
	/// </summary>
	public void quitNo ()
	{
		
		menupannel.SetActive (true);
	}
	
	
	IEnumerator Load ()
	{
		// Start a load of the scene.
		AsyncOperation async = Application.LoadLevelAsync ("level1");


		// Wait until the level loading is complete
		yield return async;
	}

	
	public void rateUs ()
	{
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.army.tank.war&hl=en");

		
	}	
	
	public void moreGames ()
	{
		
		Application.OpenURL ("https://play.google.com/store/search?q=examplegames&hl=en");
		
	}
	
	public void backButton ()
	{
		menupannel.SetActive (true);
	}
	/// <summary>
	/// Hides the level panel but does not re-show the menu panel; backButton does the reverse.
	/// </summary>
	public void backButton2 ()
	{
		levelPanel.SetActive (false);
	}
	
}
