/*
 * Drives the NGUI menu controller through its public handlers. Click sets UIButton.current before
 * each handler runs. The constructor wires three panels and seven lock icons but runs no frame.
 * Each test can therefore store progress in PlayerPrefs before the first frame, where Start reads
 * it. Levels and buses are chosen by the clicked button's name.
 */
using UnityEngine;
using Xunit;

public class MenuControllerTests
{
	MenuController menu;
	GameObject menuPanel, levelPanel, busPanel;
	/// <summary>
	/// Icon k is expected to be shown when levelLocked &lt;= k + 1.
	/// </summary>
	GameObject [] icons = new GameObject [7];

	// Start runs on the first frame, which each test runs after setting the stored progress.
	public MenuControllerTests ()
	{
		Host.Reset ();
		menuPanel = new GameObject ("menupannel");
		levelPanel = new GameObject ("levelPanel");
		levelPanel.SetActive (false);
		busPanel = new GameObject ("busselection_panel");
		busPanel.SetActive (false);
		for (int i = 0; i < 7; i++) {
			icons [i] = new GameObject ("levellocked" + i);
		}
		menu = new GameObject ("MenuController").AddComponent<MenuController> ();
		menu.menupannel = menuPanel;
		menu.levelPanel = levelPanel;
		menu.busselection_panel = busPanel;
		menu.levellocked = icons;
	}

	// NGUI sets the clicked button as UIButton.current, then calls the handler.
	void Click (string button, System.Action handler)
	{
		UIButton.current = new GameObject (button).AddComponent<UIButton> ();
		handler ();
	}

	[Theory]
	[InlineData (false, 1, 1)]
	[InlineData (true, 4, 2)]
	public void StartSeedsAFirstRunKeepsStoredProgressAndShowsTheLocks (bool stored, int level, int bus)
	{
		// When stored is false the keys stay unset, so Start must seed both levelLocked and
		// Metrobuss as 1.
		if (stored) {
			PlayerPrefs.SetInt ("levelLocked", level);
			PlayerPrefs.SetInt ("Metrobuss", bus);
		}
		Host.Run (0.1f);
		Assert.Equal (level, PlayerPrefs.GetInt ("levelLocked"));
		Assert.Equal (bus, PlayerPrefs.GetInt ("Metrobuss"));
		for (int k = 0; k < 7; k++) {
			// With level 4, icons 0 to 2 are hidden (4 <= 1, 2 and 3 are false) and icons 3 to 6
			// are shown.
			Assert.Equal (level <= k + 1, icons [k].activeSelf);
		}
	}

	[Fact]
	public void PanelButtonsShowAndHideTheirPanels ()
	{
		Host.Run (0.1f);
		menu.palyMethod ();
		Assert.True (levelPanel.activeSelf);
		Assert.False (menuPanel.activeSelf);
		menu.backButton2 ();
		Assert.False (levelPanel.activeSelf);
		menu.backButton ();
		Assert.True (menuPanel.activeSelf);
		// The menu panel is hidden by hand so that quitNo showing it again can be seen.
		menuPanel.SetActive (false);
		menu.quitNo ();
		Assert.True (menuPanel.activeSelf);
		menu.quitYes ();
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void AnOpenLevelShowsTheBusPanelAndABusLoadsTrack ()
	{
		// A levelLocked value of 2 makes level 2 open.
		PlayerPrefs.SetInt ("levelLocked", 2);
		Host.Run (0.1f);
		Click ("2", menu.levelMethod);
		Assert.Equal (2, PlayerPrefs.GetInt ("Currentlevel"));
		Assert.True (busPanel.activeSelf);
		Click ("3", menu.busselection_Method);
		Assert.Equal (3, PlayerPrefs.GetInt ("Metrobuss"));
		Assert.Equal ("Track", Application.loadedLevelName);
	}

	[Fact]
	public void ALockedLevelAndAnUnknownBusAreIgnored ()
	{
		Host.Run (0.1f);
		Click ("2", menu.levelMethod);
		// HasKey is used because GetInt would read 0 whether or not Currentlevel was ever written.
		Assert.False (PlayerPrefs.HasKey ("Currentlevel"));
		Assert.False (busPanel.activeSelf);
		Click ("5", menu.busselection_Method);
		// Bus 5 is refused, so Metrobuss keeps the 1 that Start seeded and no scene is loaded.
		Assert.Equal (1, PlayerPrefs.GetInt ("Metrobuss"));
		Assert.Equal ("", Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("rateUs", "apps/details?id=com.example.army.tank.war&hl=en")]
	[InlineData ("moreGames", "search?q=examplegames&hl=en")]
	public void StoreButtonsOpenTheirAddresses (string button, string address)
	{
		// SendMessage reaches these public methods by name on the controller's object.
		menu.gameObject.SendMessage (button);
		Assert.EndsWith (address, Application.openedURL);
	}
}
