using UnityEngine;
using Xunit;

// The stand-in's scene, PlayerPrefs and GameManager are shared, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameplayTests
{
	GameObject dialog;

	// GameController starts the level timer on the first frame.
	public GameplayTests ()
	{
		Host.Reset ();
		GameManager.Instance.b_IsTimeEnable = false;
		dialog = new GameObject ("GameOverDialog");
		dialog.SetActive (false);
		new GameObject ("GamePlay").AddComponent<GameController> ().go_GameOverDialog = dialog;
		Host.Run (1f / 64f);
	}

	Transform Arrow<T> () where T : MonoBehaviour, new()
	{
		GameObject arrow = new GameObject (typeof (T).Name);
		arrow.AddComponent<T> ();
		return arrow.transform;
	}

	// Level N stands at (1, 0, N - 3), so level 3 lies along x; the arrow starts facing z.
	[Theory]
	[InlineData (true, 3, 1f, 0f)]
	[InlineData (false, 3, 0f, 1f)]
	[InlineData (true, 9, 0f, 1f)]
	public void TheArrowLooksAtTheCurrentLevelWhileTheTimerRuns (bool timer, int level, float x, float z)
	{
		for (int n = 1; n <= 8; n++) {
			new GameObject ("Level" + n).transform.position = new Vector3 (1f, 0f, n - 3);
		}
		Transform arrow = Arrow<ArrowHandler> ();
		arrow.gameObject.name = "Arrow";
		GameManager.Instance.i_CurrentLevel = level;
		GameManager.Instance.b_IsTimeEnable = timer;
		Host.Run (1f / 64f);
		Assert.Equal (new Vector3 (x, 0f, z), arrow.forward);
	}

	// Level 4 is one of the levels that arrowPointLeft and arrowPointLeft1 list; level 2 is not.
	[Theory]
	[InlineData (4, 0f, -1.25f, -13.4f, 0f)]
	[InlineData (2, 23.1f, 0f, 0f, -34.9f)]
	public void GuideArrowsSwingOnTheAxisTheLevelPicksOneSecondALeg (int level, float leftX, float leftZ, float left1X, float left1Z)
	{
		GameManager.Instance.i_CurrentLevel = level;
		Transform [] arrows = { Arrow<arrowPointLeft> (), Arrow<arrowPointLeft1> (), Arrow<arrowPointLeft10> (), Arrow<arrowPointLeft11> (), Arrow<arrowPointLeft12> () };
		// The first frame starts them.
		Host.Run (1f / 64f);
		Host.Run (1f);
		Vector3 [] targets = { new Vector3 (leftX, 0f, leftZ), new Vector3 (left1X, 0f, left1Z), new Vector3 (-14.45f, 0f, 0f), new Vector3 (-29.75f, 0f, 0f), new Vector3 (0f, 0f, -38.75f) };
		Assert.Equal (targets, System.Array.ConvertAll (arrows, a => a.position));
		Host.Run (1f);
		Assert.All (arrows, a => Assert.Equal (new Vector3 (), a.position));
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
