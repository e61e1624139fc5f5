/*
 * Runs the main menu scene. Start slides three buttons in, one after another. Escape slides them
 * off and grows a quit panel, and quit_No reverses that. current_Screen is 1 while the buttons
 * show and 2 while the quit panel shows. The Play handler sets game mode 1 and loads scene index
 * 1. The other two handlers open store pages or quit the app. All objects are found by name when
 * they are used.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{

	public int current_Screen;

	/**
	 * This is main menu script located in Main menu scene 
	 * 
	 * */
	// Use this for initialization
	void Start ()
	{

		current_Screen = 1;
		// Puts the "no" sprite at sorting order 1 so it draws above sprites that have a lower
		// order.
		GameObject.Find ("no").GetComponent<tk2dSprite> ().SortingOrder = 1;

		// Delays of 0.25, 0.5 and 0.75 s make Play, Rate and Fun arrive one after another. Each
		// move takes 0.5 s.
		iTween.MoveTo (GameObject.Find ("BtnPlay"), iTween.Hash (
		"x", 2.07f,
		"time", 0.5f,
		"delay", 0.25f,
		"easetype", iTween.EaseType.easeOutExpo
			));

		iTween.MoveTo (GameObject.Find ("BtnRate"), iTween.Hash (
		"x", 1.2f,
		"time", 0.5f,
		"delay", 0.5f,
		"easetype", iTween.EaseType.easeOutExpo
			));

		iTween.MoveTo (GameObject.Find ("BtnFun"), iTween.Hash (
		"x", 2.92f,
		"time", 0.5f,
		"delay", 0.75f,
		"easetype", iTween.EaseType.easeOutExpo
			));

	}
	
	private void PlayBtnUp ()
	{
		// Game mode is stored in the shared GameManager before the load, so the next scene can
		// read it.
		GameManager.Instance.i_GameMode = 1;
		Application.LoadLevel (1);
	}
	
	private void RateBtnUp ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=com.example.off.road.safari");
	}
	
	private void FunBtnUp ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=ExampleDev&hl=en");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetKey stays true every frame the key is held; current_Screen 2 while the quit panel is
		// shown keeps the tweens from starting again until quit_No.
		if (Input.GetKey (KeyCode.Escape) && current_Screen == 1) {
			current_Screen = 2;
			
			// The panel grows only after a 0.85 s delay. By then the buttons, leaving with delays
			// of 0.75, 0.5 and 0.25 s in reverse order, have mostly slid off to x = -5.5.
			iTween.ScaleTo (GameObject.Find ("Quitpanel"), iTween.Hash (
		"x", 1f,
		"y", 1f,
		"time", 0.25f,
		"delay", 0.85f,
		"easetype", iTween.EaseType.easeOutExpo
				));
			
			
			iTween.MoveTo (GameObject.Find ("BtnPlay"), iTween.Hash (
"x", -5.5f,
		"time", 0.5f,
		"delay", 0.75f,
		"easetype", iTween.EaseType.easeOutExpo
				));

			
			iTween.MoveTo (GameObject.Find ("BtnRate"), iTween.Hash (
"x", -5.5f,
		"time", 0.5f,
		"delay", 0.5f,
		"easetype", iTween.EaseType.easeOutExpo
				));

			
			iTween.MoveTo (GameObject.Find ("BtnFun"), iTween.Hash (
"x", -5.5f,
		"time", 0.5f,
		"delay", 0.25f,
		"easetype", iTween.EaseType.easeOutExpo
				));

			
			
		}


	}

	void quit_Yes ()
	{
		Application.Quit ();
	}

	void quit_No ()
	{
		// Setting this back to 1 lets Escape open the quit panel again.
		current_Screen = 1;
		// The panel collapses at once, in 0.1 s with no delay. The buttons then return to the same
		// x positions and delays used in Start.
		iTween.ScaleTo (GameObject.Find ("Quitpanel"), iTween.Hash (
		"x", 0f,
		"y", 0f,
		"time", 0.1f,
		"easetype", iTween.EaseType.easeOutExpo
			));
		
		iTween.MoveTo (GameObject.Find ("BtnPlay"), iTween.Hash (
		"x", 2.07f,
		"time", 0.5f,
		"delay", 0.25f,
		"easetype", iTween.EaseType.easeOutExpo
			));
		
		iTween.MoveTo (GameObject.Find ("BtnRate"), iTween.Hash (
		"x", 1.2f,
		"time", 0.5f,
		"delay", 0.5f,
		"easetype", iTween.EaseType.easeOutExpo
			));
		
		iTween.MoveTo (GameObject.Find ("BtnFun"), iTween.Hash (
		"x", 2.92f,
		"time", 0.5f,
		"delay", 0.75f,
		"easetype", iTween.EaseType.easeOutExpo
			));
	}
}
