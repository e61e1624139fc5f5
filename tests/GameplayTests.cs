using UnityEngine;
using Xunit;

// The stand-in's scene, PlayerPrefs and GameManager are shared, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameplayTests
{
	GameObject dialog;

	public GameplayTests ()
	{
		Host.Reset ();
		dialog = new GameObject ("GameOverDialog");
		dialog.SetActive (false);
		new GameObject ("GamePlay").AddComponent<GameController> ().go_GameOverDialog = dialog;
		Host.Run (0.1f);
	}

	[Theory]
	[InlineData ("box", true)]
	[InlineData ("Player", false)]
	public void OnlyTheBoxLeavingTheTriggerEndsTheGame (string tag, bool over)
	{
		GameObject trigger = new GameObject ("Trigger");
		trigger.AddComponent<gameoverTrigger> ();
		GameObject leaving = new GameObject ("Leaving");
		leaving.tag = tag;
		trigger.SendMessage ("OnTriggerExit", leaving.AddComponent<Collider> ());
		Assert.Equal (over, dialog.activeSelf);
		Assert.Equal (!over, GameManager.Instance.b_IsTimeEnable);
	}
}
