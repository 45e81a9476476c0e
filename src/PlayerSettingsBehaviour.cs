/*
 * Tracks the bunker's life and energy during a level, refreshes their bars and the coin and
 * crystal counters, and ends the level on a win or a loss. Awake derives start values from
 * BalanceCalculator, and Start caches the bunker and spell slots and sets the crystal recharge
 * cost from the level. Update regenerates energy each frame, and DoDamage calls GameLost once life
 * reaches zero. GameLost and the GameWon coroutine both end in GameFinished, which saves
 * statistics. Crystals picked up in the level stay in _gainedCrystals, apart from the slot's saved
 * _gas, until spending exceeds them or the level finishes.
 */
using System;
using Facebook;
using Holoville.HOTween;
using UnityEngine;

public class PlayerSettingsBehaviour : MonobehaviourSingleton<PlayerSettingsBehaviour>
{
	public float _startLife = 100f;

	public float _startEnergy = 100f;

	public float _autodefence;

	private float _life;

	private float _energy;

	public GameObject _levelSuccessPrefab;

	public GameObject _levelSuccessParticles;

	public GameObject _levelLostPrefab;

	public float _waitTimeBeforeLevelLoad = 8f;

	private GameObject _gameShowAward;

	public GameObject _gameShowAwardPrefab;

	public HealthBarBehaviour _lifeBar;

	public HealthBarBehaviour _energyBar;

	private int _specialsLevel;

	private float _regenerationTimer;

	public SpriteText _coinsText;

	public SpriteText _crystalsText;

	public SpriteText _levelText;

	public Color _lowcrystalscolor;

	private Color _normalcolor = Color.white;

	/// <summary>
	/// Coins picked up this level; the counter shows them added to the saved slot's coins.
	/// </summary>
	private int _gainedCoins;

	/// <summary>
	/// Crystals picked up this level. ConsumeGas spends these first, and GameFinished adds what is
	/// left to the slot's _gas.
	/// </summary>
	private int _gainedCrystals;

	public UIButton _baseButton;

	public UIButton _baseButtonEnergyLow;

	public float _showSuccessTimer = 3f;

	/// <summary>
	/// Crystals needed for one energy refill. Start recomputes it from the level, so this value is
	/// used only until then.
	/// </summary>
	private int _crystalRechargeCost = 10;

	private BunkerBehaviour _bunker;

	private GameObject[] _spellSlots;

	public Texture2D _lowLifeTexture;

	/// <summary>
	/// Runs freely each frame; OnGUI uses it as the phase of the low-life overlay's pulse.
	/// </summary>
	private float _lowLifeTimer;

	public bool _showCheatMenu;

	/// <summary>
	/// Set by the first of GameLost or GameWon, so a second ending (for example the debug buttons
	/// after a real loss) does nothing.
	/// </summary>
	private bool _gameFin;

	private int _initEnemiesKilled;

	private bool _coinsScaleProgress;

	private bool _crystalsScaleProgress;

	public float _scaleDelta = 0.01f;

	public AlertTextBehaviour _alertTextScreenshot;

	/// <summary>
	/// Pause state from before a dialog or the buy menu opened, restored when it closes.
	/// </summary>
	private bool _gameWasPaused;

	private Vector3 _buyMenuStartPosition;

	public GameObject _buyMenu;

	private bool _showDebugGUI;

	/// <summary>
	/// Runs SetupProperties here, before Start, so life and energy are valid before any damage
	/// arrives. It overwrites the inspector values of the start fields.
	/// </summary>
	public override void Awake()
	{
		this.SetupProperties();
	}

	public void Start()
	{
		// When the previous level is being replayed, the displayed and costed level is one below
		// the slot's level.
		int level = UpgradeHelper.GetPlayerSlotSettings()._level;
		if (LevelLoadHelper._playPreviousLevel)
		{
			level--;
		}
		this._levelText.Text = string.Empty + level;
		MonobehaviourSingleton<LevelStatistics>.Instance().Reset();
		this._bunker = MonobehaviourSingleton<LevelLoader>.Instance().getCar().GetComponent<BunkerBehaviour>();
		EventAggregator.GetEvent<PlaySoundEvent>().Publish("level_start");
		this._spellSlots = MonobehaviourSingleton<LevelLoader>.Instance().GetSpellSlots();
		// Integer division, with the divisor shrinking at higher levels: level 25 gives 10 + 2 =
		// 12, level 65 gives 10 + 7 = 17, level 80 gives 10 + 10 = 20.
		this._crystalRechargeCost = 10 + level / 10;
		if (level > 60)
		{
			this._crystalRechargeCost = 10 + level / 9;
		}
		if (level > 70)
		{
			this._crystalRechargeCost = 10 + level / 8;
		}
		// Called after the cost is set, so the crystal text shows the right cost in brackets and
		// the right colour from the start.
		this.UpdateValues(0, 0);
		// Snapshot of the global kill count; GameLost compares against it to tell whether anything
		// was killed in this level.
		this._initEnemiesKilled = MonobehaviourSingleton<GlobalStatistics>.Instance().getEnemyKilled();
	}

	public void OnEnable()
	{
		// Subscription is paired with the Unsubscribe in OnDisable so a disabled instance gets no
		// buy-menu close events.
		EventAggregator.GetEvent<CloseBuyMenu>().Subscribe(this.OnCloseBuyMenu);
	}

	public void OnDisable()
	{
		EventAggregator.GetEvent<CloseBuyMenu>().Unsubscribe(this.OnCloseBuyMenu);
	}

	public void Update()
	{
		this.RegenerateEnergy();
		this._lowLifeTimer += Time.deltaTime;
		if (this._crystalsScaleProgress)
		{
			this._crystalsScaleProgress = this.UpdateScaleAnim(this._crystalsText);
		}
		if (this._coinsScaleProgress)
		{
			this._coinsScaleProgress = this.UpdateScaleAnim(this._coinsText);
		}
	}

	/// <summary>
	/// Shrinks the text by _scaleDelta per call while its x scale is not exactly 1, and returns
	/// whether it is still animating so Update can clear the progress flag.
	/// </summary>
	private bool UpdateScaleAnim(SpriteText obj)
	{
		if (obj.transform.localScale.x != 1f)
		{
			obj.transform.localScale -= new Vector3(1f, 1f, 1f) * this._scaleDelta;
			return true;
		}
		return false;
	}

	private bool HasEnoughChemicals()
	{
		// True when saved plus gained crystals cover one refill, the same test UpdateValues uses
		// for the counter colour.
		return UpgradeHelper.GetPlayerSlotSettings()._gas + this._gainedCrystals >= this._crystalRechargeCost;
	}

	private void RegenerateEnergy()
	{
		this._regenerationTimer += Time.deltaTime;
		// Refills at _specialsLevel × 5 units per second, capped at _startEnergy; for example a
		// value of 2 adds 10 energy per second.
		this._energy = Mathf.Min(this._startEnergy, this._energy + this._specialsLevel * Time.deltaTime * 5f);
		this._energyBar.SetPercentage(this._energy / this._startEnergy);
		// The buttons and spell slots are refreshed only every 0.2 s, while the bar is updated
		// every frame.
		if (this._regenerationTimer >= 0.2f)
		{
			this._regenerationTimer = 0f;
			// The low-energy variant of the base button is shown whenever energy is below full,
			// letting the player buy a refill.
			if (this._energy < this._startEnergy)
			{
				this._baseButtonEnergyLow.Hide(false);
				this._baseButton.Hide(true);
			}
			else
			{
				this._baseButtonEnergyLow.Hide(true);
				this._baseButton.Hide(false);
			}
			foreach (GameObject gameObject in this._spellSlots)
			{
				// Slots may be missing or inactive, so only live ones are asked to update their
				// launch display.
				if (gameObject && gameObject.activeInHierarchy)
				{
					gameObject.GetComponent<SpellSlotBehaviour>().DisplayCanLaunch();
				}
			}
		}
	}

	private void SetupProperties()
	{
		BalanceCalculator.regetValues();
		this._startLife = BalanceCalculator.calcBunkerLife();
		this._startEnergy = BalanceCalculator.calcBunkerEnergy();
		this._autodefence = BalanceCalculator.calcBunkerAutodefence();
		this._life = this._startLife;
		this._energy = this._startEnergy;
		this._lifeBar.SetPercentage(this._life / this._startLife);
		this._energyBar.SetPercentage(this._energy / this._startEnergy);
	}

	public float GetAutoDefenceDamage()
	{
		return this._autodefence;
	}

	public float GetLife()
	{
		return this._life;
	}

	public float GetEnergy()
	{
		return this._energy;
	}

	public void DoDamage(float damage)
	{
		this._life -= damage;
		// The ratio is clamped at zero for the bar, so any life at or below zero counts as a loss.
		// Example: start 100, life falls to 30, ratio 0.3, so the bunker shows 70 percent damage.
		float lifeRatio = this._life / this._startLife;
		if (lifeRatio < 0f)
		{
			lifeRatio = 0f;
		}
		this._lifeBar.SetPercentage(lifeRatio);
		if (lifeRatio == 0f)
		{
			this.GameLost();
		}
		this._bunker.SetDamage(100f - lifeRatio * 100f);
	}

	public void ReduceEnergy(float reduction)
	{
		this._energy -= reduction;
		// Energy is not clamped here; callers are expected to check GetEnergy first.
		this._energyBar.SetPercentage(this._energy / this._startEnergy);
	}

	private void GameLost()
	{
		if (this._gameFin)
		{
			return;
		}
		this._gameFin = true;
		EventAggregator.GetEvent<PlaySoundEvent>().Publish("level_failed");
		// The same event is sent to both the remote logger and the Facebook event log.
		RemoteEventLogger.LogEvent("DinoDefender", "info", "Game Lost", "Level " + UpgradeHelper.GetPlayerSlotSettings()._level.ToString() + " failed", SystemInfo.deviceUniqueIdentifier);
		Facebook_Events.Instance.LogEvent("DinoDefender", "info", "Game Lost", "Level " + UpgradeHelper.GetPlayerSlotSettings()._level.ToString() + " failed", SystemInfo.deviceUniqueIdentifier);
		this.PauseGame();
		MonobehaviourSingleton<LevelLoader>.Instance().getCar().GetComponent<WallBehaviour>().Die();
		this.ShowEndGameText(Language.Get("You were eaten!"), false);
		MonobehaviourSingleton<LevelStatistics>.Instance().SetLevel(UpgradeHelper.GetPlayerSlotSettings()._level);
		// The retry count is raised on the slot but saved only later, by UpgradeHelper.SaveSlot in
		// GameFinished.
		UpgradeHelper.GetPlayerSlotSettings()._retries++;
		MonobehaviourSingleton<GlobalStatistics>.Instance().incLevelFailed();
		if (MonobehaviourSingleton<GlobalStatistics>.Instance().getEnemyKilled() > this._initEnemiesKilled)
		{
			MonobehaviourSingleton<LevelStatistics>.Instance().SetHasKilledSomething(true);
		}
		this.GameFinished();
	}

	public void GameWon()
	{
		if (this._gameFin)
		{
			return;
		}
		this._gameFin = true;
		RemoteEventLogger.LogEvent("DinoDefender", "info", "Game Won", "Level " + UpgradeHelper.GetPlayerSlotSettings()._level.ToString() + " finished", SystemInfo.deviceUniqueIdentifier);
		Facebook_Events.Instance.LogEvent("DinoDefender", "info", "Game Won", "Level " + UpgradeHelper.GetPlayerSlotSettings()._level.ToString() + " finished", SystemInfo.deviceUniqueIdentifier);
		// Started by name so the win sound plays 1.2 s before the game pauses and the result
		// appears.
		base.StartCoroutine("DoGameWon");
	}

	private System.Collections.IEnumerator DoGameWon()
	{
		EventAggregator.GetEvent<PlaySoundEvent>().Publish("level_succesful");
		yield return new WaitForSeconds(1.2f);
		this.PauseGame();
		MonobehaviourSingleton<LevelLoader>.Instance().getCar().GetComponent<WallBehaviour>().Win();
		this.ShowEndGameText(Language.Get("You survived!"), true);
		MonobehaviourSingleton<LevelStatistics>.Instance().SetLevel(UpgradeHelper.GetPlayerSlotSettings()._level);
		MonobehaviourSingleton<LevelStatistics>.Instance().SetHasKilledSomething(true);
		// Replaying an earlier level does not advance the slot's level.
		if (!LevelLoadHelper._playPreviousLevel)
		{
			UpgradeHelper.GetPlayerSlotSettings()._level++;
		}
		MonobehaviourSingleton<GlobalStatistics>.Instance().incLevelSuccess();
		this.GameFinished();
	}

	private void GameFinished()
	{
		MonobehaviourSingleton<GlobalStatistics>.Instance().SaveStatistics();
		// After a loss the recorded life is zero or less.
		MonobehaviourSingleton<LevelStatistics>.Instance().SetLife(this._life);
		MonobehaviourSingleton<LevelStatistics>.Instance().SetLifeinit(this._startLife);
		MonobehaviourSingleton<LevelStatistics>.Instance().SaveStatistics();
		// Commits the crystals gathered this level to the slot before saving it.
		UpgradeHelper.GetPlayerSlotSettings()._gas += this._gainedCrystals;
		UpgradeHelper.SaveSlot();
	}

	public void UpdateValues(int coins, int crystals)
	{
		this._gainedCoins += coins;
		this._gainedCrystals += crystals;
		// Displays saved plus gained values; with gas 8, 3 gained and cost 12 the crystal text
		// reads "11 (12)" in the low colour.
		this._coinsText.Text = string.Empty + (UpgradeHelper.GetPlayerSlotSettings()._coins + this._gainedCoins);
		this._crystalsText.Text = string.Empty + (UpgradeHelper.GetPlayerSlotSettings()._gas + this._gainedCrystals) + " (" + this._crystalRechargeCost + ")";
		if (UpgradeHelper.GetPlayerSlotSettings()._gas + this._gainedCrystals >= this._crystalRechargeCost)
		{
			this._crystalsText.SetColor(this._normalcolor);
		}
		else
		{
			this._crystalsText.SetColor(this._lowcrystalscolor);
		}
		if (coins > 0)
		{
			// Pulses a counter only when its value went up, not on refreshes or spending.
			base.StartCoroutine("DoScaleAnimation", this._coinsText);
		}
		if (crystals > 0)
		{
			base.StartCoroutine("DoScaleAnimation", this._crystalsText);
		}
	}

	private void DoScaleAnimation(SpriteText textobj)
	{
		textobj.transform.localScale = new Vector3(1f, 1f, 1f);
		// Tweens the scale from 1.3 back down to the scale of 1 set just before.
		HOTween.From(textobj.transform, 0.4f, "localScale", new Vector3(1.3f, 1.3f, 1f), false);
	}

	public void PauseGame()
	{
		MonobehaviourSingleton<LevelLoader>.Instance().pauseGame(true);
	}

	public void ResumeGame()
	{
		MonobehaviourSingleton<LevelLoader>.Instance().pauseGame(false);
		// Also hides any loading indicator left over from a dialog.
		LoadingIndicatorHelper.HideIndicator();
	}

	public void TogglePauseGame()
	{
		if (MonobehaviourSingleton<LevelLoader>.Instance().IsPaused())
		{
			MonobehaviourSingleton<LevelLoader>.Instance().pauseGame(false);
		}
		else
		{
			MonobehaviourSingleton<LevelLoader>.Instance().pauseGame(true);
		}
	}

	public void ShareScreenshot()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			EtceteraAndroid.showToast(Language.Get("Not connected"), true);
			return;
		}
		this.PauseGame();
		// The cancel handler removes itself and resumes the game.
		EtceteraAndroidManager.alertCancelledEvent += this.OnShareScreenshotCancelled;
		EtceteraAndroid.showAlert(Language.Get("Take Screenshot"), Language.Get("Do you want to take a scrennshot and share it on Facebook?"), Language.Get("Yes"), Language.Get("No"));
	}

	private void OnShareScreenshotCancelled()
	{
		EtceteraAndroidManager.alertCancelledEvent -= this.OnShareScreenshotCancelled;
		this.ResumeGame();
	}

	private void OnShareScreenshot(string sz)
	{
	}

	public void ShowEndGameText(string gameEndText, bool survived)
	{
		if (survived)
		{
			// Both result prefabs spawn at the same fixed point in front of the scene; only a win
			// adds fireworks.
			UnityEngine.Object.Instantiate(this._levelSuccessPrefab, new Vector3(0f, 1f, -20f), Quaternion.identity);
			base.StartCoroutine("DoSpawnFireworks");
		}
		else
		{
			UnityEngine.Object.Instantiate(this._levelLostPrefab, new Vector3(0f, 1f, -20f), Quaternion.identity);
		}
		// Both outcomes lead to the statistics scene after _waitTimeBeforeLevelLoad seconds.
		base.StartCoroutine("DoLevelStart");
	}

	private System.Collections.IEnumerator DoSpawnFireworks()
	{
		// Five bursts 0.25 s apart, each at a random x and y between -5 and 5.
		UnityEngine.Object.Instantiate(this._levelSuccessParticles, new Vector3(UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(-5f, 5f), -20f), Quaternion.identity);
		yield return new WaitForSeconds(0.25f);
		UnityEngine.Object.Instantiate(this._levelSuccessParticles, new Vector3(UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(-5f, 5f), -20f), Quaternion.identity);
		yield return new WaitForSeconds(0.25f);
		UnityEngine.Object.Instantiate(this._levelSuccessParticles, new Vector3(UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(-5f, 5f), -20f), Quaternion.identity);
		yield return new WaitForSeconds(0.25f);
		UnityEngine.Object.Instantiate(this._levelSuccessParticles, new Vector3(UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(-5f, 5f), -20f), Quaternion.identity);
		yield return new WaitForSeconds(0.25f);
		UnityEngine.Object.Instantiate(this._levelSuccessParticles, new Vector3(UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(-5f, 5f), -20f), Quaternion.identity);
	}

	public System.Collections.IEnumerator DoLevelStart()
	{
		yield return new WaitForSeconds(this._waitTimeBeforeLevelLoad);
		LoadingIndicatorHelper.ShowIndicator(string.Empty, "Loading...");
		Application.LoadLevel("StatisticsScene");
	}

	public void OnBackButton()
	{
		// Remembered so closing the dialog returns to the earlier pause state instead of always
		// resuming.
		this._gameWasPaused = MonobehaviourSingleton<LevelLoader>.Instance().IsPaused();
		this.PauseGame();
		EtceteraAndroidManager.alertButtonClickedEvent += this.OnBackDone;
		EtceteraAndroidManager.alertCancelledEvent += this.OnBackCancelled;
		EtceteraAndroid.showAlert(Language.Get("Quit Level"), Language.Get("Do you really want to quit the level?"), Language.Get("Yes"), Language.Get("No"));
	}

	private void OnBackDone(string param)
	{
		// Both alert handlers are removed here, so whichever fires first ends the dialog cleanly.
		MonobehaviourSingleton<LevelLoader>.Instance().pauseGame(this._gameWasPaused);
		EtceteraAndroidManager.alertButtonClickedEvent -= this.OnBackDone;
		EtceteraAndroidManager.alertCancelledEvent -= this.OnBackCancelled;
		// Compares the clicked button's text against the localized "Yes" label passed to
		// showAlert.
		if (param == Language.Get("Yes"))
		{
			MonobehaviourSingleton<GlobalStatistics>.Instance().SaveStatistics();
			Application.LoadLevel("UpgradeScene");
		}
	}

	private void OnBackCancelled()
	{
		// Cancelling goes through OnBackDone with an empty string, which restores the pause state
		// and stays in the level.
		this.OnBackDone(string.Empty);
	}

	public void OnLowEnergyButton()
	{
		LoggerManager.Info("onlowenergybutton");
		this._energy = this._startEnergy;
		this._energyBar.SetPercentage(this._energy / this._startEnergy);
		// Passing -1 as a gain takes one crystal off the gained count and refreshes the counters.
		this.UpdateValues(0, -1);
	}

	public void OnUseCrystals()
	{
		// Refused when energy is within 0.05 of full, so crystals are not spent on a nearly full
		// bar.
		if (this._energy + 0.05 >= this._startEnergy)
		{
			return;
		}
		int gas = UpgradeHelper.GetPlayerSlotSettings()._gas;
		// Equivalent to having fewer crystals than the cost, since both sides are integers.
		if (gas + this._gainedCrystals <= this._crystalRechargeCost - 1)
		{
			RemoteEventLogger.LogEvent("DinoDefender", "info", "Player needs to buy Crystals for Bunker Energy", UpgradeHelper.GetPlayerSlotSettings()._level.ToString(), SystemInfo.deviceUniqueIdentifier);
			Facebook_Events.Instance.LogEvent("DinoDefender", "info", "Player needs to buy Crystals for Bunker Energy", UpgradeHelper.GetPlayerSlotSettings()._level.ToString(), SystemInfo.deviceUniqueIdentifier);
			this.OpenBuyMenu();
		}
		else
		{
			RemoteEventLogger.LogEvent("DinoDefender", "info", "Player uses Crystal for Bunker Energy", UpgradeHelper.GetPlayerSlotSettings()._level.ToString(), SystemInfo.deviceUniqueIdentifier);
			Facebook_Events.Instance.LogEvent("DinoDefender", "info", "Player uses Crystal for Bunker Energy", UpgradeHelper.GetPlayerSlotSettings()._level.ToString(), SystemInfo.deviceUniqueIdentifier);
			this.ConsumeGas();
			this._energy = this._startEnergy;
			this._energyBar.SetPercentage(this._energy / this._startEnergy);
			this.UpdateValues(0, 0);
			// Saved immediately because ConsumeGas may have taken crystals from the slot's own
			// _gas.
			UpgradeHelper.SaveSlot();
			EventAggregator.GetEvent<PlaySoundEvent>().Publish("use_crystal");
		}
	}

	private void ConsumeGas()
	{
		// Spends gained crystals first and takes only the shortfall from saved gas: with 4 gained
		// and cost 12, gained becomes -8, so _gas drops by 8 and gained resets to 0.
		this._gainedCrystals -= this._crystalRechargeCost;
		if (this._gainedCrystals < 0)
		{
			UpgradeHelper.GetPlayerSlotSettings()._gas += this._gainedCrystals;
			this._gainedCrystals = 0;
		}
	}

	private void OpenBuyMenu()
	{
		this._gameWasPaused = MonobehaviourSingleton<LevelLoader>.Instance().IsPaused();
		MonobehaviourSingleton<LevelLoader>.Instance().pauseGame(true);
		this._buyMenu.SetActive(true);
	}

	private void OnCloseBuyMenu(int bla)
	{
		// Refreshes the counters in case crystals were bought while the menu was open.
		this.UpdateValues(0, 0);
		MonobehaviourSingleton<LevelLoader>.Instance().pauseGame(this._gameWasPaused);
		this._buyMenu.SetActive(false);
	}

	public void OnGUI()
	{
		float lifeRatio = this._life / this._startLife;
		// The overlay shows only below 30 percent life, growing to full as life nears zero; a
		// ratio of 0.15 gives alpha 0.5.
		float alpha = Math.Max(0f, 1f - lifeRatio - 0.7f) / 0.3f;
		if (alpha > 0.01f)
		{
			// Pulses alpha by a factor between 0.55 and 1.15 over time.
			alpha *= Mathf.Sin(this._lowLifeTimer * 0.5f) * 0.3f + 0.85f;
			// GUI.color is restored afterwards so later GUI drawing is not tinted.
			Color oldColor = GUI.color;
			GUI.color = new Color(1f, 1f, 1f, alpha);
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this._lowLifeTexture);
			GUI.color = oldColor;
		}
		Matrix4x4 oldMatrix = GUI.matrix;
		// Scales GUI coordinates so the buttons are laid out for a 480 by 320 screen and stretched
		// to the real one.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480f, Screen.height / 320f, 1f));
		// The cheat buttons need both the global debug flag and this component's _showCheatMenu.
		if (GardaDexDebugSettings._isDebug && this._showCheatMenu)
		{
			if (!this._showDebugGUI)
			{
				if (GUI.Button(new Rect(0f, 100f, 150f, 30f), "Show Debug Menu"))
				{
					this._showDebugGUI = true;
				}
			}
			else
			{
				if (GUI.Button(new Rect(0f, 0f, 100f, 30f), "Close"))
				{
					this._showDebugGUI = false;
				}
				if (GUI.Button(new Rect(0f, 40f, 100f, 30f), "Win Level"))
				{
					this.GameWon();
				}
				if (GUI.Button(new Rect(0f, 70f, 100f, 30f), "Loose Level"))
				{
					this.GameLost();
				}
			}
		}
		// Restores the matrix so other OnGUI code draws unscaled.
		GUI.matrix = oldMatrix;
	}
}
