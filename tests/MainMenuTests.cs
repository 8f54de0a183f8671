using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of the menu, on the scene that the example builds, driven as the example drives it.
/// </summary>
public class MainMenuTests {
	MainMenuManager	menu;
	StringWriter	log = new StringWriter ();

	public MainMenuTests ()
	{
		// Debug.Log writes to Console, so only output written after this call reaches the log.
		Console.SetOut (log);
		// NewScene clears objects, waits and time but not these statics or PlayerPrefs, so a
		// previous test's values would leak in without these resets.
		SwitchScreenScript.Target = "Menu";
		Constants.isComingFromGameplay = false;
		PreferenceManager.AdsRemoved = false;
		menu = Example.BuildScene ();
	}

	string Run (string line)
	{
		return Example.Run (menu, line);
	}

	[Fact]
	public void StartBuildsTheMenuAfterOneSecondOnlyForTheMenuTarget ()
	{
		// Advance runs Start here, but the one-second wait is not yet due at 0.5.
		Engine.Advance (0.5f);
		Assert.Equal ("shown: ", Example.Shown ());
		// 0.5 plus 0.5 reaches the due time exactly, and a wait fires when due <= end.
		Engine.Advance (0.5f);
		Assert.Equal ("shown: MainMenuBottomBar TopBar", Example.Shown ());
		// The PlayButton is parented under MainMenuBottomBar, so GetComponentInChildren reaches
		// its Button through the transform's children; the expected scale is (1.1, 1.1, 1.1).
		Assert.Equal (Vector3.one * 1.1f, menu.MainMenuBottomBar.GetComponentInChildren<Button> ().transform.localScale);
		Assert.True (menu.waitingBG.activeSelf);
		Engine.Advance (1.0f);
		// At time 2.0 the ad check has run and hidden the waiting background.
		Assert.False (menu.waitingBG.activeSelf);

		SwitchScreenScript.Target = "Gameplay";
		// Rebuilding replaces the scene; with the Gameplay target no screen appears even after
		// five seconds.
		Example.BuildScene ();
		Engine.Advance (5.0f);
		Assert.Equal ("shown: ", Example.Shown ());
	}

	[Fact]
	public void PlayOpensGameModesAndBackRestoresTheMenu ()
	{
		Engine.Advance (2.0f);
		Assert.Equal ("shown: BackButton TopBar LevelModes", Run ("play"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar", Run ("back"));
		// A second back with nothing open leaves the menu as it is.
		Assert.Equal ("shown: MainMenuBottomBar TopBar", Run ("back"));
	}

	[Fact]
	public void EpisodeOpensItsLevels ()
	{
		Engine.Advance (2.0f);
		Run ("play");
		Assert.Equal ("shown: LevelScreenBottomBar BackButton TopBar LevelsEpisode", Run ("episode 2"));
		Assert.Equal (2, Constants.CURRENT_EPISODE);
		Assert.Equal ("shown: BackButton TopBar LevelModes", Run ("back"));
	}

	[Fact]
	public void StoreOpensOnTheMachineGunAndLogsEachVisit ()
	{
		Engine.Advance (2.0f);
		Run ("play");
		Run ("episode 1");
		Constants.EventFlowString2 = "Menu";
		Assert.Equal ("shown: LevelScreenBottomBar BackButton TopBar CategoryScreenUpgrdaesection GunsModel ButtonsCategorySection MachineBottomBar", Run ("store"));
		Assert.Equal ("MachineGun", menu.StoreMenu.CurrentCategory);
		Assert.Contains ("GA design event: Gunshop\nGA design event: Menu:Gunshop\n", log.ToString ());
		Assert.Equal ("shown: LevelScreenBottomBar BackButton TopBar LevelsEpisode", Run ("back"));
		Run ("store");
		// Each store visit appends ":Gunshop": "Menu" becomes "Menu:Gunshop", then
		// "Menu:Gunshop:Gunshop".
		Assert.Equal ("Menu:Gunshop:Gunshop", Constants.EventFlowString2);
	}

	[Fact]
	public void OtherScreensOpenAndBackClosesThem ()
	{
		Engine.Advance (2.0f);
		Assert.Equal ("shown: MainMenuBottomBar TopBar Energy", Run ("energy"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar", Run ("back"));
		Assert.Equal ("shown: MainMenuBottomBar RateUs", Run ("rateus"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar", Run ("back"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar LevelUp", Run ("levelup"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar", Run ("back"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar IAPScreen", Run ("adcoins"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar IAPScreen CoinsPanel", Run ("coins"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar IAPScreen CoinsButton CashButton", Run ("back"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar IAPScreen CashPanel", Run ("cash"));
		Assert.Equal ("shown: MainMenuBottomBar TopBar IAPScreen CoinsButton CashButton", Run ("back"));
	}

	[Fact]
	public void BackFromGameplayOpensTheLatestEpisodeOrTheLevelUpPanel ()
	{
		Engine.Advance (2.0f);
		Assert.Equal ("shown: LevelScreenBottomBar BackButton TopBar LevelsEpisode", Run ("gameplay 10"));
		Assert.Equal (2, Constants.CURRENT_EPISODE);
		Assert.Equal ("shown: BackButton TopBar LevelModes", Run ("back"));
		Run ("episode 2");
		// Level 3 from episode 2 returns to episode 1 and also shows LevelUp, unlike level 10.
		Assert.Equal ("shown: LevelScreenBottomBar BackButton TopBar LevelsEpisode LevelUp", Run ("gameplay 3"));
		Assert.Equal (1, Constants.CURRENT_EPISODE);
	}

	[Fact]
	public void AdsFollowTheLevelUntilTheyAreRemoved ()
	{
		Engine.Advance (2.0f);
		Run ("ad 3");
		Assert.Contains ("Tapdaq LoadVideo\nMopub Inside ShowAdmonInterstitial\nTapdaq video show request\nTapdaq ShowVideo\n", log.ToString ());
		Run ("ad 4");
		Assert.Contains ("Tapdaq LoadInterstitial\nTapdaq full load request\nMopub Inside ShowAdmonInterstitial\nTapdaq full show request\nTapdaq ShowInterstitial\n", log.ToString ());
		Run ("buy");
		Assert.False (PreferenceManager.AdsRemoved);
		// Only this direct call raises a paid answer; the later unpaid answer must not clear
		// AdsRemoved.
		InAppHandler.RaiseAdStatus (true);
		Run ("buy");
		Assert.True (PreferenceManager.AdsRemoved);
		// Emptying the log limits the next check to the last ad's output.
		log.GetStringBuilder ().Clear ();
		Run ("ad 3");
		Assert.DoesNotContain ("Tapdaq", log.ToString ());
	}
}
