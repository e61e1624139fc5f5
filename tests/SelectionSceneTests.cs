/*
 * Checks the level selection scene. The constructor marks levels 6 and 8 as locked, sets scene
 * index 1 as the loaded one and builds Level1 to Level8 and Locked2 to Locked8. It then runs the 2
 * s entrance. The tests read the lock icons, the level positions and the response to choosing a
 * level or pressing Back.
 */
using UnityEngine;
using Xunit;

public class SelectionSceneTests
{
	GameObject scene, loading, back;
	/// <summary>
	/// locked[i] belongs to level i + 2.
	/// </summary>
	GameObject [] levels = new GameObject [8], locked = new GameObject [7];

	// Levels 6 and 8 are still locked; the selection scene is build index 1.
	public SelectionSceneTests ()
	{
		Host.Reset ();
		PlayerPrefs.SetInt ("LEVEL_6_LOCKED", 1);
		PlayerPrefs.SetInt ("LEVEL_8_LOCKED", 1);
		Application.loadedLevel = 1;
		// The current level starts at 1, so a refused choice shows up as 1 left unchanged.
		GameManager.Instance.i_CurrentLevel = 1;
		for (int i = 0; i < 8; i++) {
			levels [i] = new GameObject ("Level" + (i + 1));
		}
		for (int i = 0; i < 7; i++) {
			locked [i] = new GameObject ("Locked" + (i + 2));
		}
		loading = new GameObject ("loading");
		loading.SetActive (false);
		back = new GameObject ("BackBtn");
		scene = new GameObject ("SelectionScene");
		SelectionScene selection = scene.AddComponent<SelectionScene> ();
		selection.locked = locked;
		selection.loading = loading;
		selection.BackBtn = back;
		Host.Run (2f);
	}

	[Fact]
	public void EntranceHidesTheOpenLocksAndSlidesTheLevelsIntoFourColumns ()
	{
		// Entries 4 and 6 are Locked6 and Locked8.
		Assert.Equal (new [] { false, false, false, false, true, false, true }, System.Array.ConvertAll (locked, o => o.activeSelf));
		// Eight levels fill two rows of four columns, so Level1 and Level5 both land at x 0.73.
		float [] columns = { 0.73f, 1.58f, 2.43f, 3.28f, 0.73f, 1.58f, 2.43f, 3.28f };
		Assert.Equal (columns, System.Array.ConvertAll (levels, o => o.transform.position.x));
	}

	// Level 3 is open; level 8 is locked and changes nothing.
	[Theory]
	[InlineData (3, 2, true)]
	[InlineData (8, 1, false)]
	public void AnOpenLevelIsSetAndLoadsTheNextSceneALockedOneChangesNothing (int level, int loadedScene, bool open)
	{
		scene.SendMessage ("LoadNextlevel", level);
		Assert.Equal (open ? level : 1, GameManager.Instance.i_CurrentLevel);
		// An open level loads scene 2, the next after 1, while a locked level leaves scene 1
		// loaded.
		Assert.Equal (loadedScene, Application.loadedLevel);
		Assert.Equal (open, loading.activeSelf);
		Assert.Equal (!open, back.activeSelf);
	}

	[Fact]
	public void BackLoadsThePreviousScene ()
	{
		scene.SendMessage ("BackBtnUp");
		// Back loads scene 0, the one before this scene's index 1.
		Assert.Equal (0, Application.loadedLevel);
	}
}
