/*
 * Checks the main menu's entrance, its store buttons and its quit panel. xUnit builds a fresh
 * instance for each test, and the constructor resets the host and builds the scene. Each test then
 * runs frames, holds keys and sends button messages by name. Positions and scales are read only
 * once the tweens have had time to settle.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	GameObject menu, play, rate, fun, quitPanel;
	tk2dSprite no;

	/// <summary>
	/// MainMenu is added last, and its Start waits for the first Run.
	/// </summary>
	public MainMenuTests ()
	{
		Host.Reset ();
		no = new GameObject ("no").AddComponent<tk2dSprite> ();
		play = new GameObject ("BtnPlay");
		rate = new GameObject ("BtnRate");
		fun = new GameObject ("BtnFun");
		quitPanel = new GameObject ("Quitpanel");
		quitPanel.transform.localScale = new Vector3 (0f, 0f, 1f);
		menu = new GameObject ("MainMenu");
		menu.AddComponent<MainMenu> ();
	}

	float [] ButtonsX ()
	{
		return new [] { play.transform.position.x, rate.transform.position.x, fun.transform.position.x };
	}

	[Fact]
	public void EntranceSlidesTheButtonsInOneAfterAnotherAndPlayLoadsTheFirstLevel ()
	{
		// After 0.5 s (32 frames), Play has moved while Fun is still at 0, so the buttons come in
		// one after another.
		Host.Run (0.5f);
		Assert.Equal (1, no.SortingOrder);
		Assert.NotEqual (0f, play.transform.position.x);
		Assert.Equal (0f, fun.transform.position.x);
		Host.Run (1.5f);
		Assert.Equal (new [] { 2.07f, 1.2f, 2.92f }, ButtonsX ());
		GameManager.Instance.i_GameMode = 0;
		menu.SendMessage ("PlayBtnUp");
		Assert.Equal (1, GameManager.Instance.i_GameMode);
		Assert.Equal (1, Application.loadedLevel);
	}

	/// <summary>
	/// EndsWith pins only the end of each address, not the start.
	/// </summary>
	[Theory]
	[InlineData ("RateBtnUp", "apps/developer?id=com.example.off.road.safari")]
	[InlineData ("FunBtnUp", "apps/developer?id=ExampleDev&hl=en")]
	public void StoreButtonsOpenTheirAddresses (string button, string address)
	{
		menu.SendMessage (button);
		Assert.EndsWith (address, Application.openedURL);
	}

	[Fact]
	public void EscapeOpensTheQuitPanelNoClosesItAndYesQuits ()
	{
		Host.Run (2f);
		Input.heldKeys.Add (KeyCode.Escape);
		Host.Run (1f / 64f);
		Input.heldKeys.Clear ();
		Host.Run (1.5f);
		Assert.Equal (new [] { -5.5f, -5.5f, -5.5f }, ButtonsX ());
		Assert.Equal (new Vector3 (1f, 1f, 1f), quitPanel.transform.localScale);
		// Escape is held again for 16 frames while the panel is open, and No must still close the
		// panel and bring the buttons back.
		Input.heldKeys.Add (KeyCode.Escape);
		Host.Run (0.25f);
		Input.heldKeys.Clear ();
		menu.SendMessage ("quit_No");
		Host.Run (1.5f);
		Assert.Equal (new Vector3 (0f, 0f, 1f), quitPanel.transform.localScale);
		Assert.Equal (new [] { 2.07f, 1.2f, 2.92f }, ButtonsX ());
		// The flag is checked as false just before Yes, so the true value below comes from Yes
		// alone.
		Assert.False (Application.quitRequested);
		menu.SendMessage ("quit_Yes");
		Assert.True (Application.quitRequested);
	}
}
