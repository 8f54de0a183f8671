using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does Unity's part for the menu on the engine stand-in. It builds the menu scene, runs
/// the engine, turns each typed command into the press of a button and prints the screens shown.
/// </summary>
public class Example {
	static List<AnimateTweenUsingPositionArray>	screens = new List<AnimateTweenUsingPositionArray> ();

	public static void Main ()
	{
		MainMenuManager menu = BuildScene ();
		// Start, the one-second Invoke that builds the menu and the ad check that follows it.
		Engine.Advance (2.0f);
		Console.WriteLine (Shown ());
		for (string line; (line = Console.ReadLine ()) != null; )
			Console.WriteLine (Run (menu, line));
	}

	/// <summary>
	/// Builds the menu scene as Unity loads it: a MainMenuManager with every public field filled,
	/// each screen off screen and hidden.
	/// </summary>
	public static MainMenuManager BuildScene ()
	{
		Engine.NewScene ();
		screens.Clear ();
		new GameObject ("GAManager").AddComponent<GAManager> ();
		new GameObject ("TGBTapdaqHandler").AddComponent<TGBTapdaqHandler> ();
		new GameObject ("UpsightManager") { tag = "UpsightManager" }.AddComponent<UpsightAdmanager> ();
		MainMenuManager menu = new GameObject ("MainMenu").AddComponent<MainMenuManager> ();
		menu.waitingBG = new GameObject ("waitingBG");
		menu.waitingBG.AddComponent<TapdaqBGEnablingScript> ();
		menu.position = new GameObject ("position").AddComponent<TextMesh> ();
		menu.killCount = new GameObject ("killCount").AddComponent<TextMesh> ();
		AddScreens (menu);
		menu.LevelModes.gameObject.AddComponent<GameModes> ();
		menu.LevelUp.gameObject.AddComponent<LevelUpScript> ();
		AddScreens (menu.IAPScreen.gameObject.AddComponent<IAPScreenManager> ());
		AddScreens (menu.StoreMenu = new GameObject ("StoreMenu").AddComponent<NewStoreScript> ());
		GameObject playButton = new GameObject ("PlayButton");
		playButton.AddComponent<Button> ();
		playButton.transform.SetParent (menu.MainMenuBottomBar.transform);
		return menu;
	}

	/// <summary>
	/// Fills each screen field of the owner with a screen named after the field.
	/// </summary>
	static void AddScreens (object owner)
	{
		foreach (FieldInfo field in owner.GetType ().GetFields ().Where (f => f.FieldType == typeof (AnimateTweenUsingPositionArray))) {
			GameObject screen = new GameObject (field.Name);
			AnimateTweenUsingPositionArray tween = screen.AddComponent<AnimateTweenUsingPositionArray> ();
			tween.positions = new Vector3[] { new Vector3 (0, 0, 0), new Vector3 (0, -1000, 0) };
			screen.transform.localPosition = tween.positions[1];
			screen.SetActive (false);
			field.SetValue (owner, tween);
			screens.Add (tween);
		}
	}

	/// <summary>
	/// The names of the screens that are shown, in a fixed order.
	/// </summary>
	public static string Shown ()
	{
		return "shown: " + string.Join (" ", screens.Where (s => s.gameObject.activeSelf).Select (s => s.gameObject.name));
	}

	/// <summary>
	/// Runs one typed command and returns what it prints: the screens shown, or why it did nothing.
	/// </summary>
	public static string Run (MainMenuManager menu, string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.FirstOrDefault ();
		int number = 0;
		if ((command == "episode" || command == "gameplay" || command == "ad") && (words.Length < 2 || !int.TryParse (words[1], out number)))
			return command + " needs a number";
		switch (command) {
		case "play":		menu.OnPlayNew (); break;
		case "episode":		menu.LevelModes.GetComponent<GameModes> ().OnEpisode (number); break;
		case "store":		menu.OnStoreButtonPressed (); break;
		case "energy":		menu.OnEnergyPressed (); break;
		case "rateus":		menu.onRateUs (); break;
		case "levelup":		menu.OnLevelUpScreen (); break;
		case "adcoins":		menu.OnAdCoinsPressed (); break;
		case "coins":		menu.OnIAPGetCoins (); break;
		case "cash":		menu.OnIAPGetCash (); break;
		case "away":		menu.moveGameModesScreenAway (); break;
		case "back":		menu.OnBackButtonPressed (); break;
		case "gameplay":
			// Gameplay reached that level and hands back to the menu.
			PlayerPrefs.SetInt ("LatestLevel", number);
			Constants.isComingFromGameplay = true;
			menu.LoadMenuItems ();
			Engine.Advance (3.0f);
			break;
		case "buy":			InAppHandler.CheckRemoveAdsPurchase (); break;
		case "ad":
			Constants.Selected_Level = number;
			Constants.IsLevelSelected = true;
			AdManager.RequestAdMobInterstitial ();
			AdManager.ShowAdmonInterstitial ();
			break;
		default:			return "unknown command: " + line;
		}
		return Shown ();
	}
}
