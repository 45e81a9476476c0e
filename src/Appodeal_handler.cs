/*
 * Wraps the Appodeal SDK in a scene-persistent singleton that starts the SDK, shows interstitial,
 * skippable and rewarded ads, and receives their callbacks. Start must run before any show call,
 * because it initializes the SDK with the three ad types and registers this object as the
 * listener. A reward takes a fixed path. showRewardedVideo stores a non-null delegate only when a
 * video was ready. onRewardedVideoFinished then queues RewardCallBack on
 * UnityMainThreadDispatcher. That coroutine grants credits through ChartboostManager only if the
 * delegate was stored, and then clears it.
 */
using UnityEngine;
using System.Collections;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using System.Collections.Generic;

//inherit Appodeal callbacks
public class Appodeal_handler : MonoBehaviour, IInterstitialAdListener, IPermissionGrantedListener, IRewardedVideoAdListener, ISkippableVideoAdListener {

	static Appodeal_handler _instance;

	/*********New Appodeal*************/
	private string appKey = "YOUR_APPODEAL_APP_KEY";
	/// <summary>
	/// Any value set in the Inspector is replaced with 50 when Start runs.
	/// </summary>
	public int RewardedVideoLollipops = 50;
	public delegate void OnRewardedCompleted ();
	public OnRewardedCompleted completed;

	/// <summary>
	/// Created on first access when no instance exists. Awake stores the first instance in
	/// _instance.
	/// </summary>
	public static Appodeal_handler Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("Appodeal_Handler");
				go.AddComponent<Appodeal_handler>();
			}
			
			return _instance;
		}
	}

	void Awake() 
	{

		// A duplicate destroys its own object. The permission request below still runs for it,
		// because the else branch does not return.
		if (_instance != null)
		{
			Destroy(gameObject);
		}
		else
		{
			_instance = this;
			DontDestroyOnLoad(this);
		}

		//Android Only
		Appodeal.requestAndroidMPermissions(this);
	}

	public void Start () {

		//Default LollipopsRate For Rewarded Ads
		RewardedVideoLollipops = 50;

		Appodeal.setLogging(true);

		/// Set testMode = true to test ads. Please, do not test ads on production apps.
		Appodeal.setTesting(false);
		Appodeal.disableNetwork ("cheetah");
		Appodeal.disableNetwork ("yandex");
		Appodeal.confirm(Appodeal.SKIPPABLE_VIDEO);
		Appodeal.disableLocationPermissionCheck();
		// The three flags are combined with bitwise OR, so one initialize call enables all three
		// ad types.
		Appodeal.initialize(appKey, Appodeal.INTERSTITIAL | Appodeal.SKIPPABLE_VIDEO | Appodeal.REWARDED_VIDEO);

		//setting callbacks for Interstitials, Non-skippable and Skippable videos
		Appodeal.setInterstitialCallbacks(this);
		// These registrations route the interface methods below, so this object receives every SDK
		// event.
		Appodeal.setSkippableVideoCallbacks(this);
		Appodeal.setRewardedVideoCallbacks(this);

	}

	/////////////////////////////
	/// Appodeal non-refactored
	/////////////////////////////

	//Show Interstitial
	public void showInterstitial(){
		Debug.Log("telrelia : appodeal Show interstitial");
		Appodeal.show(Appodeal.INTERSTITIAL);

	}

	//Show skippable video
	public void showSkippableVideo(){
		Appodeal.show(Appodeal.SKIPPABLE_VIDEO);
	}
	//Show rewarded video
	public void showRewardedVideo(){
		// Passing null means a video can play but RewardCallBack grants no credits.
		showRewardedVideo (null);
	}

	public void showRewardedVideo (OnRewardedCompleted completed){
		Debug.Log ( " showRewardedVideo");

		// When no video is ready, a load is requested instead. The delegate is not stored, so a
		// later finish event from another show grants nothing.
		if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO)) 
		{
			Appodeal.show (Appodeal.REWARDED_VIDEO);
			// Stored only when a video is shown. RewardCallBack uses it as a yes/no gate and does
			// not invoke it.
			this.completed = completed;

			Debug.Log ( " showRewardedVideo on");
		} 
		else 
		{
			Debug.Log ( " showRewardedVideo off");
			Appodeal.cache (Appodeal.REWARDED_VIDEO);
		}
	}

	public void showInterstitialOrVideo(){
		Debug.Log("showInterstitialOrVideo");
		// Uses the SDK's combined interstitial-and-video type, so the SDK picks which one to show.
		Appodeal.show(Appodeal.INTERSTITIAL_AND_VIDEO);
	}

	/// <summary>
	/// AdType takes the same Appodeal type constants, such as Appodeal.REWARDED_VIDEO.
	/// </summary>
	public void CacheAds(int AdType){
		Appodeal.cache(AdType);
	}
		
	//Check if interstitial is loaded
	public bool IsloadedInterstitial(){
		if (Appodeal.isLoaded (Appodeal.INTERSTITIAL))
			return true;
		return false;
	}

	public bool IsLoadedRewarded() {
		if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO))
			return true;
		return false;
	}

	//For Skipable Video
	public bool IsLoadedSkipable() {
		if (Appodeal.isLoaded (Appodeal.SKIPPABLE_VIDEO))
			return true;
		return false;
	}

	//These callback methods will be called anytime there is some change in interstitial ad
	public void onInterstitialLoaded() { Debug.Log("Interstitial loaded"); }
	public void onInterstitialFailedToLoad() { Debug.Log("Interstitial failed"); }
	public void onInterstitialShown() { Debug.Log("Interstitial opened"); }
	public void onInterstitialClicked() { Debug.Log("Interstitial clicked"); }
	public void onInterstitialClosed() { Debug.Log("Interstitial closed"); }


	//These callback methods will be called anytime there is some change in SkippableVideo
	public void onSkippableVideoLoaded() { Debug.Log("Skippable Video loaded"); }
	public void onSkippableVideoFailedToLoad() { Debug.Log("Skippable Video failed"); }
	public void onSkippableVideoShown() { 
		Debug.Log("Skippable Video opened"); 
		Facebook_Events.Instance.LogEvent("DinoDefender", "info", "SkippableVideoShown", "SkippableVideoShown successfully", string.Empty);
	}
	public void onSkippableVideoClosed() { Debug.Log("Skippable Video closed"); }
	public void onSkippableVideoFinished() { Debug.Log("Skippable Video finished"); }

	//These callback methods will be called anytime there is some change Reward Video
	public void onRewardedVideoLoaded() { Debug.Log("Rewarded Video loaded"); }
	public void onRewardedVideoFailedToLoad() { Debug.Log("Rewarded Video failed"); }
	public void onRewardedVideoShown() { Debug.Log("Rewarded Video opened"); }
	/// <summary>
	/// Re-enables the ChartboostManager buttons on every close, whether or not a reward was
	/// granted.
	/// </summary>
	public void onRewardedVideoClosed() { 
		Debug.Log("telrelia : Rewarded Video closed***************************"); 
		if (FindObjectOfType<ChartboostManager>() != null) {
			#pragma warning disable
			FindObjectOfType<ChartboostManager>().EnableButtons();
			#pragma warning restore
		}
	}

	public void onRewardedVideoFinished(int amount, string name) {
		Debug.Log("telrelia : Rewarded Video Reward");
		// The reward work is handed to the dispatcher as a coroutine, not run inside the SDK
		// callback itself.
		UnityMainThreadDispatcher.Instance().Enqueue(RewardCallBack());
	}

	/// <summary>
	/// Credits go to ChartboostManager.GiveCredits, not to RewardedVideoLollipops. The
	/// VideosWatched event is logged even when no credits are given.
	/// </summary>
	IEnumerator RewardCallBack() {
		Debug.Log("RewardCallBack ");

		if (completed != null) {
			if (FindObjectOfType<ChartboostManager>() != null) {
				#pragma warning disable
				FindObjectOfType<ChartboostManager>().EnableButtons();
				FindObjectOfType<ChartboostManager>().GiveCredits();
				#pragma warning restore
			} else
				Debug.Log ("ChartboostManager not found");
		} else
			Debug.Log ("Rewarded Video closed completed is null");
		
		// Cleared in every case, so one stored delegate allows at most one grant.
		completed = null;
		
		Facebook_Events.Instance.LogEvent("DinoDefender", "info", "VideosWatched", "VideosWatched successfully", string.Empty);
		yield return null; 
	}

	public void writeExternalStorageResponse(int result){
		// A result of 0 is treated as granted. Any other value is treated as refused.
		if (result == 0)
			Debug.Log ("WRITE_EXTERNAL_STORAGE permission granted");
		else
			Debug.Log ("WRITE_EXTERNAL_STORAGE permission grant refused");
	}

	public void accessCoarseLocationResponse(int result){
		if (result == 0)
			Debug.Log ("ACCESS_COARSE_LOCATION permission granted");
		else
			Debug.Log ("ACCESS_COARSE_LOCATION permission grant refused");
	}
}
