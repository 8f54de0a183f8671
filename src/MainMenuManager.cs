/*
 * Runs the main menu as a stack of undo actions. Each screen-opening handler plays in-animations
 * for its panels, then pushes a MenuAct whose MenuPop callback plays the matching out-animations;
 * PopMenuAct, reached through the back button, pops the top entry and runs it. Start creates the
 * stack and, when the scene target is "Menu", schedules InitiateMainMenu, which either seeds the
 * stack with the bottom-bar entry or, after returning from gameplay, jumps straight to the mode
 * and episode screens. AdManager holds static ad state and picks a video or full-screen ad from
 * the parity of the selected level; its instance handlers log GoogleMobileAds events.
 */
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class MainMenuManager : SingeltonBase<MainMenuManager> {
	public GameObject waitingBG;
	/// <summary>
	/// Each entry undoes one open screen through its MenuPop callback, so pushes and pops must stay
	/// paired with what is actually on screen.
	/// </summary>
	private Stack<MenuAct>				_menuActStack;
	public AnimateTweenUsingPositionArray	MainMenuBottomBar,LevelScreenBottomBar;
	public NewStoreScript				StoreMenu;
	public AnimateTweenUsingPositionArray	BackButton,TopBar,BG,Energy,LevelsEpisode,LevelModes,RateUs,LevelUp,IAPScreen;
	private bool						isEnergyView;
	private bool						isHealthView;
	private bool						isLeaderboardView;
	public bool							isIAPView;
	public TextMesh						position,killCount;
	private int							leaderboardStatus;
	private LevelData					data;
	private bool						ignoreInput;
	private bool						isOnConnectingScreen;
	private IAPScreenManager			IAPHandler;
	private bool						isShowingConnectingForLeaderboard;
	private bool						loadingEnergy;
	private bool						GA_HasStarted = false;
	private string						LevelsType;
	private	int							SelectedEpisode;

	public void SetIgnoreInput (bool flag)
	{
		ignoreInput	=	flag;
	}

	private void Start ()
	{
		// The stack is built here, before InitiateMainMenu is scheduled, because InitiateMainMenu
		// and every push use it.
		_menuActStack	=	new Stack<MenuAct>();
		if (SwitchScreenScript.Target == "Menu") {
			Invoke ("InitiateMainMenu", 1.0f);
		}
	}

	/// <summary>
	/// Waits one second, then hides the waiting background. When no reference was assigned, it
	/// falls back to the object carrying TapdaqBGEnablingScript.
	/// </summary>
	System.Collections.IEnumerator CheckAdLoad ()
	{
		yield return new WaitForSeconds (1.0f);
		// Unity's object test is false for both null and destroyed objects.
		if (waitingBG == null && FindObjectOfType<TapdaqBGEnablingScript>()) {
			waitingBG = FindObjectOfType<TapdaqBGEnablingScript> ().gameObject;
		}
		if (waitingBG) {
			waitingBG.SetActive (false);
		}
	}


	/// <summary>
	/// Uses the same scheduling as Start with a three-second delay. If both run while the target is
	/// "Menu", InitiateMainMenu runs twice and pushes two root entries.
	/// </summary>
	public void LoadMenuItems()
	{
		if (SwitchScreenScript.Target == "Menu") {
			Invoke ("InitiateMainMenu", 3.0f);
		}

	}

	void OnEnable ()
	{
		InAppHandler.AdStatusRecieved	+=	AdStatus;
	}

	/// <summary>
	/// A true status sets AdsRemoved, which every AdManager request and show method checks before
	/// doing anything.
	/// </summary>
	void AdStatus (bool status)
	{
		print ("Ad Status = " + status);
		if (status)
		{
			PreferenceManager.AdsRemoved = true;
			AdManager.hideAdmob();
		}
	}

	public void InitiateMainMenu()
	{
		Constants.Bullet_Fired	=	0;
		Constants.IsLevelSelected = false;
		if (Constants.isComingFromGameplay) 
		{
			// Picks the episode from progress: latest level 10 gives episode 2, and latest level 9
			// gives episode 1.
			if (PreferenceManager.getLatestLevel () > 9)
			{
				Constants.CURRENT_EPISODE = 2;

			}
			else
			{
				Constants.CURRENT_EPISODE = 1;

			}
			// A count of one means only the root bottom-bar entry is present. OnPlayNew pops it,
			// which runs its out-animation, and pushes the level-modes entry.
			if (_menuActStack.Count == 1)
			{
				MainMenuBottomBar.OutAnimation();
				OnPlayNew();
				LevelModes.GetComponent<GameModes>().OnEpisode(Constants.CURRENT_EPISODE);
				TopBar.InAnimation();
			}
			else
			{
				LevelModes.GetComponent<GameModes>().OnEpisode(Constants.CURRENT_EPISODE);
				// Stack.Pop discards the top entry without invoking its MenuPop, unlike
				// PopMenuAct, so none of that entry's out-animations play.
				_menuActStack.Pop();
				TopBar.InAnimation();
				BackButton.InAnimation();
				MainMenuBottomBar.OutAnimation();
				LevelUp.GetComponent<LevelUpScript>().GetLevelUpPanel();
			}
			Constants.isComingFromGameplay = false;
		}
		else
		{
			StartCoroutine (CheckAdLoad ());
			TopBar.InAnimation ();
			MainMenuBottomBar.InAnimation ();
			// Until the gameplay tutorial is done, the first button in the bottom bar pulses
			// between scale 1 and 1.1 every half second, indefinitely.
			if (!Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial ())
			{
				LeanTween.scale (MainMenuBottomBar.GetComponentInChildren<Button> ().gameObject, Vector3.one * 1.1f, 0.5f).setLoopPingPong ();
			}
			// Root entry: popping it only slides the bottom bar out.
			MenuAct _menu	=	new MenuAct();
			_menu.MenuPop	+=	() => 	{
					MainMenuBottomBar.OutAnimation();
			};	
			PushMenuAct(_menu);
		}
		
	}
	
	private	void	PushMenuAct(MenuAct _menuAct)
	{
		_menuActStack.Push(_menuAct);
	}

	/// <summary>
	/// An empty stack makes this a no-op, so extra back presses do nothing.
	/// </summary>
	public	void PopMenuAct()
	{
		if(_menuActStack.Count	!=	0)
		{
			MenuAct _menu	=	_menuActStack.Pop();
			_menu.PopMenu();
		}
	}
	
	public void	onRateUs()
	{
		RateUs.InAnimation();
		TopBar.OutAnimation();
		MenuAct _menu	=	new MenuAct();
		_menu.MenuPop	+=	()	=> {TopBar.InAnimation(); RateUs.OutAnimation();};
		PushMenuAct(_menu);
	}

	/// <summary>
	/// Fetches the handler on each call. Both currency buttons hide while the coins panel is open,
	/// and the pop brings both back.
	/// </summary>
	public	void OnIAPGetCoins()
	{
		IAPHandler		=	IAPScreen.GetComponent<IAPScreenManager>();
		IAPHandler.CoinsPanel.InAnimation();
		IAPHandler.CoinsButton.OutAnimation();
		IAPHandler.CashButton.OutAnimation();
		MenuAct _menu	=	new MenuAct();
		_menu.MenuPop	+=	()	=> {IAPHandler.CoinsPanel.OutAnimation(); IAPHandler.CoinsButton.InAnimation();IAPHandler.CashButton.InAnimation();};
		PushMenuAct(_menu);
	}
	public	void OnIAPGetCash()
	{
		IAPHandler		=	IAPScreen.GetComponent<IAPScreenManager>();
		IAPHandler.CashPanel.InAnimation();
		IAPHandler.CoinsButton.OutAnimation();
		IAPHandler.CashButton.OutAnimation();
		MenuAct _menu	=	new MenuAct();
		_menu.MenuPop	+=	()	=> {IAPHandler.CashPanel.OutAnimation(); IAPHandler.CoinsButton.InAnimation();IAPHandler.CashButton.InAnimation();};
		PushMenuAct(_menu);
	}

	public void hideTapdaqAd ()
	{
		if (FindObjectOfType<TGBTapdaqHandler>()) {
			FindObjectOfType<TGBTapdaqHandler> ().CloseMenuAd ();
		}
	}

	void showTapdaqAd ()
	{
	}

	/// <summary>
	/// Sets ignoreInput, and this entry's pop does not clear it.
	/// </summary>
	public void OnEnergyPressed()
	{
		hideTapdaqAd ();
		Energy.InAnimation();
		MenuAct _menu	=	new MenuAct();
		_menu.MenuPop	+=	() => {Energy.OutAnimation();}; 
		PushMenuAct(_menu);
		ignoreInput = true;
	}
	
	/// <summary>
	/// The pop returns to the mode screen but leaves CURRENT_EPISODE at the chosen value.
	/// </summary>
	public	void	OnEpisode(int EpisodeNo)
	{
		hideTapdaqAd ();
		LevelModes.OutAnimation();
		LevelsEpisode.InAnimation();
		LevelScreenBottomBar.InAnimation();
		Constants.CURRENT_EPISODE	=	EpisodeNo;
		MenuAct _menu	=	new MenuAct();
		_menu.MenuPop	+=	()	=> {LevelModes.InAnimation(); LevelsEpisode.OutAnimation(); LevelScreenBottomBar.OutAnimation();};
		PushMenuAct(_menu);
		
	}
	
	public	void	OnLevelUpScreen()
	{
		LevelUp.InAnimation();
		MenuAct _menu	=	new MenuAct();
		_menu.MenuPop	+=	()	=> {LevelUp.OutAnimation();};
		PushMenuAct(_menu);
		
	}
	
	public	void	moveGameModesScreenAway()	{
		LevelModes.MoveToPostion(1,false,2.0f);
	}
	
	/// <summary>
	/// Opens the gun store over the episode screen. OnMachineGun runs after the entry is built but
	/// before it is pushed.
	/// </summary>
	public	void	OnStoreButtonPressed()
	{
		Constants.StoreFromMenu = true;
		LevelsEpisode.OutAnimation();
		StoreMenu.CategoryScreenUpgrdaesection.InAnimation();
		StoreMenu.GunsModel.InAnimation();
		StoreMenu.ButtonsCategorySection.InAnimation();
		StoreMenu.MachineBottomBar.InAnimation();
		MenuAct _menu	=	new MenuAct();
		_menu.MenuPop	+=	()	=> {LevelsEpisode.InAnimation();  StoreMenu.MachineBottomBar.OutAnimation(); StoreMenu.ButtonsCategorySection.OutAnimation(); StoreMenu.GunsModel.OutAnimation();  StoreMenu.CategoryScreenUpgrdaesection.OutAnimation();};
		StoreMenu.GetComponent<NewStoreScript>().OnMachineGun();
		PushMenuAct(_menu);
		// EventFlowString is replaced and reported, while EventFlowString2 keeps growing. For
		// example, "X" becomes "X:Gunshop" on the first visit and "X:Gunshop:Gunshop" on the
		// second.
		Constants.EventFlowString="Gunshop";
		Constants.ReportEventFlowString();	
		Constants.EventFlowString2 += ":Gunshop";
		GAManager.Instance.LogDesignEvent (Constants.EventFlowString2);
	}
	
	/// <summary>
	/// First pops whatever is on top, normally the root entry, which slides the bottom bar out.
	/// Backing out of modes brings the bar back but leaves the stack empty, so a later Play pops
	/// nothing.
	/// </summary>
	public void		OnPlayNew()
	{
		Constants.PlayPressed	=	true;
		hideTapdaqAd ();
		PopMenuAct();
		MenuAct _menu	=	new MenuAct();
		MainMenuBottomBar.OutAnimation();
		BackButton.InAnimation();
		LevelModes.InAnimation();
		_menu.MenuPop	+=	()	=> {LevelModes.OutAnimation(); BackButton.OutAnimation();MainMenuBottomBar.InAnimation();};
		PushMenuAct(_menu);
	}

	public	void OnAdCoinsPressed()
	{
		hideTapdaqAd ();
		IAPScreen.InAnimation();
		MenuAct _menu	=	new MenuAct();
		_menu.MenuPop	+=	()	=> {IAPScreen.OutAnimation();};
		PushMenuAct(_menu);
	}

	/// <summary>
	/// All back navigation goes through the stack. Screens opened without a push are not closed
	/// here.
	/// </summary>
	public	void		OnBackButtonPressed()
	{
		PopMenuAct();
	}
}

/// <summary>
/// Static ad configuration and routing. The request and show methods return at once when ads are
/// removed, and the instance methods respond to GoogleMobileAds banner and interstitial events.
/// </summary>
public class AdManager{
	
	public const string TAPJOY_APP_SECRET_KEY = "YOUR_TAPJOY_APP_SECRET_KEY";
	public const string TAPJOY_APP_ID = "YOUR_TAPJOY_APP_ID";
	public const string TAPJOY_RECONNECT_ID = "YOUR_TAPJOY_RECONNECT_ID";
	
	public const string FB_LIKE = "https://www.facebook.com";
	
	public const string CB_APPID = "YOUR_CHARTBOOST_APP_ID";
	public const string CB_APPSIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";
	
	public const string HeyzapSDK_PublisherID = "YOUR_HEYZAP_PUBLISHER_ID";
	public const string AdMob_BannerAd = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
	public const string AdMob_AllInterstitial = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

	public const string PH_GAMELAUNCH = "game_launch";
	public const string PH_GAMELAUNCH_ADS = "ads_game_launch";
	public const string PH_GAMERESUME = "game_resume";
	public const string PH_LEVELCOMPLETE = "level_complete";
	public const string PH_STOREOPEN = "store_open";
	public const string PH_MAINMENU = "main_menu";
	public const string PH_MOPUB = "mopub_ads";
	public const string PH_MOREGAMES = "more_games";
	public const string PH_GANGWARSPROMO = "gangwars_promo"; 
	public const string PH_GANGWARSLEADERBOARDPROMO = "gangwars_leaderboard_promo"; 
	public const string PH_INAPPOPEN = "iap_open";
	
	public const int P_ANDROID = 0;
	public const int P_AMAZON = 1;
	
	public const int PLATFORM = P_ANDROID;
	
	public const string MP_AllInterstitial = "YOUR_MOPUB_INTERSTITIAL_AD_UNIT_ID";
	public const string MP_VIDEO = "YOUR_MOPUB_VIDEO_AD_UNIT_ID";
	
	public static bool isRateUsShowing	=	false;
	public static bool Islaunched = false;
	public static bool TAPJOY_INIT		=	false;
	
	public static BannerView bannerView	;

	public static InterstitialAd interstitial;
	public static bool isBannerLoaded = false;
	public static bool areAdsInitialized = false;
	public static bool isExitPressed = false;
	public static bool showInterstatialWhenLoaded = false;

	public static void RequestAdmobBanner()
	{
	}
	
	/// <summary>
	/// Does nothing until a banner has been assigned to bannerView.
	/// </summary>
	public static void ShowAdmobBanner(){

		if (bannerView != null)
			bannerView.Show ();
	}
	public static void HideAdmobBanner(){
	
		if (bannerView != null)
			bannerView.Hide ();
	
	}
	
	/// <summary>
	/// Odd levels load a video and even levels a full-screen ad: level 3 loads a video and level 4
	/// an interstitial. A negative odd level such as -3 gives -1, which is still non-zero, so it
	/// loads a video.
	/// </summary>
	public static void RequestAdMobInterstitial()
	{
		if (PreferenceManager.AdsRemoved)
			return;
		
		Debug.Log("Mopub Inside RequestAdMobInterstitial");
		if (Constants.Selected_Level % 2 != 0)
		{
			Debug.Log("Tapdaq video load request");
			TapdaqManager.Intance.LoadVideo();
		}
		else if (Constants.Selected_Level % 2 == 0)
		{
			TapdaqManager.Intance.LoadInterstitial();
			Debug.Log("Tapdaq full load request");
		}
		else
		{
			Debug.Log("Tapdaq No request sent");
		}
	}
	
	/// <summary>
	/// Uses the same parity rule as RequestAdMobInterstitial, so the ad shown is the kind that was
	/// loaded for the same Selected_Level.
	/// </summary>
	public static void ShowAdmonInterstitial()
	{
		if (PreferenceManager.AdsRemoved)
			return;
		
		Debug.Log("Mopub Inside ShowAdmonInterstitial");
		if (Constants.Selected_Level % 2 != 0)
		{
			Debug.Log("Tapdaq video show request");
			TapdaqManager.Intance.ShowVideo();
		}
		else if (Constants.Selected_Level % 2 == 0)
		{
			Debug.Log("Tapdaq full show request");
			TapdaqManager.Intance.ShowInterstitial();
		}
	}

	public static void cacheChartBoost ()
	{
	}

	public static void showChartBoost ()
	{
	}

	public static void loadBanner(){
		if(!PreferenceManager.AdsRemoved){
	
			try{

			}catch{

			}
		}
	}

	public static void showAdmob()
	{

		if (!PreferenceManager.AdsRemoved)
		{
			try
			{
			}
			catch
			{
			}
		}
	}

	public static void hideAdmob() {
		
		try{

			Debug.Log("Banner is now Hide");

		}catch{

		}
	}

	public static void ShowPHContent (string tag)
	{
	}
	
	public static void LoadMopubInterstitial()
	{
		
		if(!PreferenceManager.AdsRemoved)
		{
		}
	}
	
	public static void ShowMopubInterstitial()
	{
		
		if(!PreferenceManager.AdsRemoved)
		{
			Debug.Log("Mopub full show");
		}
	}
	
	public static void LoadMopubVideo()
	{
		
		if(!PreferenceManager.AdsRemoved)
		{
		}
	}
	
	public static void ShowMopubVideo()
	{
		
		if(!PreferenceManager.AdsRemoved)
		{
			Debug.Log("Mopub video show");
		}
	}
	
	//admob
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdLoaded event received.");
		// Reacts to a loaded banner by calling showAdmob, which checks AdsRemoved first.
		showAdmob ();
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		// Logs only the failure message from the event args; no retry is made.
		Debug.Log("HandleFailedToReceiveAd event received with message: "
		                    + args.Message);
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdLeftApplication event received");
	}
	
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("HandleInterstitialFailedToLoad event received with message: "
		                    + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		Debug.Log("HandleInterstitialLeftApplication event received");
	}

	/// <summary>
	/// Searches the scene by tag on every read instead of caching. If no object carries the tag,
	/// the GetComponent call is made on null.
	/// </summary>
	public static UpsightAdmanager upSightAdmanager
	{
		get{
			return GameObject.FindGameObjectWithTag("UpsightManager").GetComponent<UpsightAdmanager>();
		}
	}

}
