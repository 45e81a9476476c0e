/*
 * Keeps one running total per player activity in a scene-persistent singleton and forwards each
 * new amount to GameCenter_handler, but only while its isGameCenterLoaded flag is set. Each public
 * activity method first updates its local total and then checks that flag, so the totals grow even
 * when nothing can be sent. Teddy hits are the exception: they are never sent on their own call,
 * but collect in TeddyHitAndroid. UpdateHit sends that batch on every scene load and then clears
 * it.
 */
using UnityEngine;

public class AchievementsLeaderBoards : MonoBehaviour
{

    /// <summary>
    /// Running totals held only in this object's fields. Methods without a positive-only guard also
    /// add zero or negative amounts, which can lower a total.
    /// </summary>
    public double _LollipopsEarned;
    public double _LollipopsSpent;
    public double _TotalPlayedTime;
    public double _VideosWatched;
    public double _FeedingTeddy;
    public double _BrushTeeth;
    public double _SleepingTime;
    public double _Burping;
    public double _Fart;
    public double _Shocked;
    public double _TeddyHit;
    public double _TeddyPet;
    public double _Sharing;
    public double _Freak;
    public double _MaxPotion;
    public double _Swing;
    public double _Dance;
    public double _Climb;
    public double _PushUp;

	/// <summary>
	/// Teddy hits not yet sent to GameCenter_handler. UpdateHit resets this to 0 after a successful
	/// send.
	/// </summary>
	public double TeddyHitAndroid;

    public static AchievementsLeaderBoards Instance
    {
        get
        {
            // Any caller may create the object on first use, so no scene has to contain it.
            if (_instance == null)
            {
                GameObject go = new GameObject("AchievementsLeaderBoards");
                go.AddComponent<AchievementsLeaderBoards>();
            }

            // AddComponent runs Awake at once, and Awake sets _instance.
            return _instance;
        }
    }


    static AchievementsLeaderBoards _instance;

    void Awake()
    {
        // A second copy, placed in a scene or created later, removes itself so all calls reach the
        // first instance.
        if (_instance != null)
        {
            Destroy(gameObject);
            return;
        }

        _instance = this;
        // Keeps the object across scene loads so the totals and the sceneLoaded subscription last
        // for the whole session.
        DontDestroyOnLoad(this);
    }


    /// <summary>
    /// Only positive amounts raise the total, but the raw amount is still forwarded. For example,
    /// LollipopsEarned(-5) leaves _LollipopsEarned unchanged yet sends -5 when Game Center is
    /// loaded.
    /// </summary>
    public void LollipopsEarned(double Progress)
    {
        if (Progress > 0)
            _LollipopsEarned += Progress;
        
        // The local total is updated before this check. An amount arriving while Game Center is
        // not loaded is never sent again later.
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.LollipopsEarned(Progress);

    }

    public void LollipopsSpent(double Progress)
    {
        if (Progress > 0)
            _LollipopsSpent += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.LollipopsSpent(Progress);
    }

    public void TotalPlayedTime(double Progress)
    {


      if (Progress > 0)
        _TotalPlayedTime += Progress;
        
     
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;


        GameCenter_handler.Instance.TotalPlayedTime(Progress);

    }

    /// <summary>
    /// There is no sign guard here, unlike LollipopsEarned, so a negative Progress lowers
    /// _VideosWatched.
    /// </summary>
    public void VideosWatched(double Progress)
    {
        _VideosWatched += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.VideosWatched(Progress);
    }

    public void FeedingTeddy(double Progress)
    {
        _FeedingTeddy += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.FeedingTeddy(Progress);
    }

    public void BrushTeeth(double Progress)
    {
        _BrushTeeth += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.BrushTeeth(Progress);
    }

    public void SleepingTime(double Progress)
    {
       
       if (Progress > 0)
        _SleepingTime += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.SleepingTime(Progress);
    }

    public void Burping(double Progress)
    {
        _Burping += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.Burping(Progress);
    }

    public void Fart(double Progress)
    {
        _Fart += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.Fart(Progress);
    }

    public void Shocked(double Progress)
    {
       
        
        _Shocked += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.Shocked(Progress);
    }

    /// <summary>
    /// The hit is counted twice: once in the session total and once in the pending batch. Three
    /// calls with 1 before a scene load give a pending 3, sent as a single value.
    /// </summary>
    public void TeddyHit(double Progress)
    {
       
        _TeddyHit += Progress;
		TeddyHitAndroid += Progress;
        
    }

    public void TeddyPet(double Progress)
    {
        _TeddyPet += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.TeddyPet(Progress);
    }

    public void Sharing(double Progress)
    {
        _Sharing += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.Sharing(Progress);
    }

    public void Freak(double Progress)
    {
        _Freak += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.Freak(Progress);
    }

    public void MaxPotion(double Progress)
    {
        _MaxPotion += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.MaxPotion(Progress);
    }

    public void Swing(double Progress)
    {
        _Swing += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        // The same amount is passed as both arguments, as in Dance, Climb and PushUp.
        GameCenter_handler.Instance.Swing(Progress,Progress);
    }

    public void Dance(double Progress)
    {
       
        _Dance += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.Dance(Progress, Progress);
    }

    public void Climb(double Progress)
    {
       
        _Climb += Progress;
        
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.Climb(Progress, Progress);
    }

    public void PushUp(double Progress)
    {
        _PushUp += Progress;
       
        if (!GameCenter_handler.Instance.isGameCenterLoaded) return;

        GameCenter_handler.Instance.PushUp(Progress, Progress);
    }

	/// <summary>
	/// If Game Center is not loaded, this returns without clearing the batch, so hits keep adding
	/// up until a later scene load finds it loaded.
	/// </summary>
	public void UpdateHit() 
	{
		
		if(!GameCenter_handler.Instance.isGameCenterLoaded) return;
		
		GameCenter_handler.Instance.TeddyHit(TeddyHitAndroid);
		// The batch is cleared only after the send call, so the next batch starts from zero.
		TeddyHitAndroid = 0;

	}
      
    /// <summary>
    /// These handlers are paired with the removals in OnDisable, so a disabled or destroyed
    /// instance stops receiving scene events.
    /// </summary>
    void OnEnable()
    {
		UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnLevelFinishedLoading; 
		UnityEngine.SceneManagement.SceneManager.sceneUnloaded +=OnLevelUnLoad ;
    }

    void OnDisable()
    {
		UnityEngine.SceneManagement.SceneManager.sceneLoaded -= OnLevelFinishedLoading; 
		UnityEngine.SceneManagement.SceneManager.sceneUnloaded -= OnLevelUnLoad ;
    }


    void OnLevelUnLoad(UnityEngine.SceneManagement.Scene scene) 
	{
        Debug.Log("On Level UnLoaded");

    }

	/// <summary>
	/// Runs after every scene load and flushes the pending teddy hits.
	/// </summary>
	void OnLevelFinishedLoading(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode) 
	{
        Debug.Log("On Level Loaded");
        UpdateHit();

    }
}
