/*
 * Runs the level selection scene. Start hides the lock overlay of each level from 2 to 8 whose
 * PlayerPrefsX flag "LEVEL_n_LOCKED" is false. It then tweens eight level buttons into two rows at
 * x = 0.73, 1.58, 2.43 and 3.28. LoadNextlevel stores the chosen level in GameManager and loads
 * the next scene by build index. BackBtnUp loads the previous one.
 */
using UnityEngine;

public class SelectionScene : MonoBehaviour
{
	/**
	 * This is Selectioin scene script located in Selection Scene 
	 * 
	 * */
	public GameObject[] locked;
	public GameObject loading;
	public GameObject BackBtn;
	// Use this for initialization
	void Start ()
	{

		// locked[k] is the overlay for level k+2, since level 1 has none.
		if (!PlayerPrefsX.GetBool ("LEVEL_2_LOCKED")) {
			locked [0].SetActive (false);
		}
		if (!PlayerPrefsX.GetBool ("LEVEL_3_LOCKED")) {
			locked [1].SetActive (false);
		}
		if (!PlayerPrefsX.GetBool ("LEVEL_4_LOCKED")) {
			locked [2].SetActive (false);
		}
		if (!PlayerPrefsX.GetBool ("LEVEL_5_LOCKED")) {
			locked [3].SetActive (false);
		}
		if (!PlayerPrefsX.GetBool ("LEVEL_6_LOCKED")) {
			locked [4].SetActive (false);
		}
		if (!PlayerPrefsX.GetBool ("LEVEL_7_LOCKED")) {
			locked [5].SetActive (false);
		}
		if (!PlayerPrefsX.GetBool ("LEVEL_8_LOCKED")) {
			locked [6].SetActive (false);
		}

		// The first row arrives left to right with delays of 0.25, 0.25, 0.75 and 1 s. The second
		// row arrives right to left with delays of 0.25, 0.5, 0.75 and 1 s. Level 1 and Level 2
		// ease out with Expo and the rest ease out with Bounce.
		iTween.MoveTo (GameObject.Find ("Level1"), iTween.Hash (
		"x", 0.73f,
		"time", 0.75f,
		"easetype", iTween.EaseType.easeOutExpo,
		"delay", 0.25f
			));

		iTween.MoveTo (GameObject.Find ("Level2"), iTween.Hash (
		"x", 1.58f,
		"time", 0.75f,
		"easetype", iTween.EaseType.easeOutExpo,
		"delay", 0.25f
			));

		iTween.MoveTo (GameObject.Find ("Level3"), iTween.Hash (

		"x", 2.43f,
		"time", 0.75f,
		"easetype", iTween.EaseType.easeOutBounce,
		"delay", 0.75f
			));

		iTween.MoveTo (GameObject.Find ("Level4"), iTween.Hash (
		"x", 3.28f,
		"time", 0.75f,
		"easetype", iTween.EaseType.easeOutBounce,
		"delay", 1f
			));

		iTween.MoveTo (GameObject.Find ("Level5"), iTween.Hash (
		"x", 0.73f,
		"time", 0.75f,
		"easetype", iTween.EaseType.easeOutBounce,
		"delay", 1f
			));

		iTween.MoveTo (GameObject.Find ("Level6"), iTween.Hash (
		"x", 1.58f,
		"time", 0.75f,
		"easetype", iTween.EaseType.easeOutBounce,
		"delay", 0.75f
			));

		iTween.MoveTo (GameObject.Find ("Level7"), iTween.Hash (

		"x", 2.43f,
		"time", 0.75f,
		"easetype", iTween.EaseType.easeOutBounce,
		"delay", 0.5f
			));

		iTween.MoveTo (GameObject.Find ("Level8"), iTween.Hash (
		"x", 3.28f,
		"time", 0.75f,
		"easetype", iTween.EaseType.easeOutBounce,
		"delay", 0.25f
			));
	}

	private void LoadNextlevel (int pNum)
	{

		// A level still flagged locked returns before any state changes or any load starts.
		if (PlayerPrefsX.GetBool ("LEVEL_" + pNum + "_LOCKED")) {
			return;
		}

		// The level number is stored before the load so the next scene can read it from
		// GameManager.
		GameManager.Instance.i_CurrentLevel = pNum;
		// Loads the scene one build index after this one. The interstitial ad and the loading
		// overlay are then shown, and the back button is hidden.
		Application.LoadLevel (Application.loadedLevel + 1);

		AdsHandler.Instance.ShowAdmobInterstitial ();

		loading.SetActive (true);
		BackBtn.SetActive (false);

	}

	public void arrowmethod ()
	{

	}

	private void BackBtnUp ()
	{
		// Returns to the scene one build index before this one.
		Application.LoadLevel (Application.loadedLevel - 1);
	}
}
