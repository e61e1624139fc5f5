using UnityEngine;

/// <summary>
/// Sits on the GamePlay object. It starts the level timer, and gameoverTrigger calls it when the box
/// leaves the play area.
/// </summary>
public class GameController : MonoBehaviour
{

	public GameObject go_GameOverDialog;

	// Use this for initialization
	void Start ()
	{
		GameManager.Instance.b_IsTimeEnable = true;
	}

	public void ShowGameOverDialog ()
	{
		GameManager.Instance.b_IsGameOver = true;
		GameManager.Instance.b_IsTimeEnable = false;
		go_GameOverDialog.SetActive (true);
	}
}
