/*
 * Holds game state shared across scripts in one lazily created instance of a plain class, which is
 * not a MonoBehaviour. Any script reads and writes the public fields through Instance. The fields
 * cover the current level and game mode, timer parts, dialog and game-over flags, and references
 * to level, camera and UI objects that other code assigns. Because the instance sits in a static
 * field, its values outlive scene loads.
 */
using UnityEngine;

public class GameManager
{

	private static GameManager instance = null;

	/// <summary>
	/// The private constructor makes Instance the only way to get an object, so every caller shares
	/// the same fields.
	/// </summary>
	private GameManager ()
	{
	}

	public static GameManager Instance {
		get {

			// The instance is built on first access, so no setup call is needed before use.
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}

	public bool firsttimetag = true;
	public bool showtag = true;
	public bool b_IsFirstTime;
	public bool b_HeadLightStatus;
	public int i = 1;

	public int i_AcceleratorValue;
	public float f_Munites;
	public float f_Seconds;
	public float f_Miliseconds;

	/// <summary>
	/// Set by SelectionScene.LoadNextlevel when a level is chosen. ArrowHandler reads it to pick
	/// which of the eight level markers to aim at.
	/// </summary>
	public int i_CurrentLevel = 1;

	public int i_GameMode = 1;

	public int current_Color = 1;

	public GameObject go_SpeedText;

	public GameObject go_Level1;
	public GameObject go_Level2;
	public GameObject go_Level3;

	public GameObject go_Level4;
	public GameObject go_Level41;

	public GameObject go_Level5;
	public GameObject go_Level51;
	public GameObject go_Level52;

	public GameObject go_Level6;
	public GameObject go_Level61;

	public GameObject go_Level7;
	public GameObject go_Level71;
	public GameObject go_Level72;

	public GameObject go_Level8;

	public GameObject go_Mission;
	public GameObject go_MissionImage;
	public GameObject go_MainCamera;
	public GameObject go_Timer;

	public GameObject go_Level1Camera;
	public GameObject go_Level2Camera;
	public GameObject go_Level3Camera;
	public GameObject go_Level4Camera;
	public GameObject go_Level5Camera;
	public GameObject go_Level6Camera;
	public GameObject go_Level7Camera;
	public GameObject go_Tk2DCamera;

	public int bus_Number;

	public float f_Timer;

	/// <summary>
	/// ArrowHandler does no aiming while this is false. It starts false.
	/// </summary>
	public bool b_IsTimeEnable;

	/**
	 * Dialog variables 
	 * */

	public bool b_GearBoxFlag1;
	public bool b_GearBoxFlag2;

	public bool b_IsDialogOpened;
	public bool b_IsMenuDialogOpened;

	public bool b_IsGameOver;

	public bool b_IsDialogEnabled;
}
