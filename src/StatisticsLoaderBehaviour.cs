/*
 * Runs the results screen after a level. On Start it reads the level's statistics, fills the
 * figure texts, and credits the coin and crystal bonuses to the current save slot. It then shows
 * the badge, opens the gift box with a random stock of mines, poison and traps for the next level,
 * and reports results to GPGS_Handler and the leaderboards. When the slot level is a multiple of
 * the level count, it returns to the main menu and plays the outro movie; otherwise
 * OnRewardContinue leads to the level map.
 */
using UnityEngine;

public class StatisticsLoaderBehaviour : MonoBehaviour
{
    public SpriteText _kills_bonus_coins_text;
    public SpriteText _kills_text;

    public SpriteText _level_bonus_coins_text;
    public SpriteText _level_bonus_crystals_text;
    public SpriteText _level_text;

    public SpriteText _life_bonus_coins_text;
    public SpriteText _life_bonus_crystals_text;
    public SpriteText _life_text;

    public SpriteText _total_coins_text;
    public SpriteText _total_crystals_text;

    /// <summary>
    /// These hold the sums credited to the slot in FillTexts: the level, life and kill coin
    /// bonuses, and the level and life crystal bonuses.
    /// </summary>
    private int _totalCoins;
    private int _totalCrystals;

    public PackedSprite _badgeSuccess;
    public GameObject _explosionParticles;
    public Transform _statisticsAssets;
    public Transform _rewardAssets;

    public PackedSprite _giftbox;
    public SpriteText _rewardText;

    public UIButton _rewardContinue;
    public UIButton _levelContinue;

    public UIButton _randomReward;

    public SpriteText _clickToOpenText;
    public SpriteText _continueButtonText;
    public SpriteText _continueButtonText2;
    public SpriteText _successText;

    /// <summary>
    /// Statistics of the level just played, read once in FillTexts and used by every later step.
    /// </summary>
    private LevelStatisticsElement _statisticsElem;

    //static vars.
    public static string EXTRA_MINES_0 = "EXTRA_MINES_0";
    /// <summary>
    /// The PlayerPrefs keys for gifted mines, poison and traps end in the slot number 0 to 2;
    /// OnContinueClick writes the set for the active slot.
    /// </summary>
    public static string EXTRA_POISON_0 = "EXTRA_POISON_0";
    public static string EXTRA_TRAPS_0 = "EXTRA_TRAPS_0";
    public static string EXTRA_MINES_1 = "EXTRA_MINES_1";
    public static string EXTRA_POISON_1 = "EXTRA_POISON_1";
    public static string EXTRA_TRAPS_1 = "EXTRA_TRAPS_1";
    public static string EXTRA_MINES_2 = "EXTRA_MINES_2";
    public static string EXTRA_POISON_2 = "EXTRA_POISON_2";
    public static string EXTRA_TRAPS_2 = "EXTRA_TRAPS_2";


    void Start()
    {
        // FillTexts runs on every start of this scene, and each run adds the level's coins and
        // crystals to the slot.
        FillTexts();


        //do check if EndGame.
        if (IsEndGame())
        {
            // OnRewardContinue is called first, so MainMenuScene is requested before the outro
            // movie starts.
            OnRewardContinue();
            Debug.Log("playing endgame vid");

            Handheld.PlayFullScreenMovie("02_Outro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        }
    }

    private void FillTexts()
    {
        _statisticsElem = MonobehaviourSingleton<LevelStatistics>.Instance().GetLevelStatisticsElement();

        Debug.Log("should fill levelStat Texts now for level: " + _statisticsElem._level + "" + _statisticsElem._kills);


        _giftbox.PlayAnim("closed");

        _kills_text.Text = "" + _statisticsElem._kills;
        _level_text.Text = "" + _statisticsElem._level;
        // The ratio of life to start life is scaled to a percentage and truncated, so a ratio of
        // 0.75 shows "75%".
        _life_text.Text = "" + (int)((_statisticsElem._life / _statisticsElem._startlife) * 100) + "%";

        _kills_bonus_coins_text.Text = "" + _statisticsElem._kills_bonus_coins;
        _level_bonus_coins_text.Text = "" + BalanceCalculator.calcBonusCoinsLevel(_statisticsElem._level, _statisticsElem._life, LevelLoadHelper._playPreviousLevel);
        _level_bonus_crystals_text.Text = "" + BalanceCalculator.calcBonusCrystalsLevel(_statisticsElem._level, _statisticsElem._life, LevelLoadHelper._playPreviousLevel, _statisticsElem._hasKilledSomething);

        _life_bonus_coins_text.Text = "" + BalanceCalculator.calcBonusCoinsLife(_statisticsElem._life, _statisticsElem._level);
        _life_bonus_crystals_text.Text = "" + BalanceCalculator.calcBonusCrystalsLife(_statisticsElem._life);

        // The totals call BalanceCalculator again with the same arguments as the figures shown
        // above, instead of reading the texts back.
        _totalCoins = BalanceCalculator.calcBonusCoinsLevel(_statisticsElem._level, _statisticsElem._life, LevelLoadHelper._playPreviousLevel) + BalanceCalculator.calcBonusCoinsLife(_statisticsElem._life, _statisticsElem._level) + _statisticsElem._kills_bonus_coins;
        _total_coins_text.Text = "" + _totalCoins;

        _totalCrystals = BalanceCalculator.calcBonusCrystalsLevel(_statisticsElem._level, _statisticsElem._life, LevelLoadHelper._playPreviousLevel, _statisticsElem._hasKilledSomething) + BalanceCalculator.calcBonusCrystalsLife(_statisticsElem._life);
        _total_crystals_text.Text = "" + _totalCrystals;

        //translate continueButtons..
        _clickToOpenText.Text = Language.Get("Click to open");
        _continueButtonText.Text = Language.Get("Continue");
       _continueButtonText2.Text = Language.Get("Continue");

        // Thresholds are checked from the top. A value of 75 passes over 99 and 90 and picks
        // successwelldone, while 10 falls through to successalmostdead.
        int healthInPercent = (int)((_statisticsElem._life / _statisticsElem._startlife) * 100);
        if (healthInPercent >= 99)
        {
            _successText.Text = Language.Get("successperfect");
        }
        else if (healthInPercent >= 90)
        {
            _successText.Text = Language.Get("successverygood");
        }
        else if (healthInPercent >= 70)
        {
            _successText.Text = Language.Get("successwelldone");
        }
        else if (healthInPercent >= 50)
        {
            _successText.Text = Language.Get("successdamagetaken");
        }
        else if (healthInPercent >= 15)
        {
            _successText.Text = Language.Get("successnarrowescape");
        }
        else
        {
            _successText.Text = Language.Get("successalmostdead");
        }

    //remove success text when mission failed.
        if (healthInPercent <= 0)
        {
            // The cast truncates, so a small positive ratio below 0.01 also gives 0 and removes
            // the text.
            Destroy(_successText);
        }


        //save money for slot and save slot.
        UpgradeHelper.GetPlayerSlotSettings()._gas += _totalCrystals;
        // Crystals go into the slot's _gas field and coins into _coins, each added to the stored
        // amount before SaveSlot persists the slot.
        UpgradeHelper.GetPlayerSlotSettings()._coins += _totalCoins;
        UpgradeHelper.SaveSlot();

        // ShowSuccess ends by calling OnContinueClick, so the gift box opens and the rewards are
        // stored without a click.
        ShowSuccess(_badgeSuccess);
        GAStatisticsElement(_statisticsElem);
        GPGSaveLevel(_statisticsElem, _totalCoins, _totalCrystals);
    }

    protected void ShowSuccess(PackedSprite badgeSuccess)
    {
        // Compares life / startlife against 0.7 and 0.9; above 0.9 gold overrides
        // silver.
        if (_statisticsElem._life / _statisticsElem._startlife > 0.7f)
        {
            badgeSuccess.PlayAnim("silver");
        }

        if (_statisticsElem._life / _statisticsElem._startlife > 0.9f)
        {
            badgeSuccess.PlayAnim("gold");
            // The particles are placed 5 units lower on z than the badge.
            Instantiate(_explosionParticles, badgeSuccess.transform.position - (new Vector3(0, 0, 5)), Quaternion.identity);
            
        }

        if (_statisticsElem._life <= 0)
        {
            // With no life left, the badge is deleted and destroyed, whichever animation was set
            // above.
            _badgeSuccess.Delete();
            Destroy(_badgeSuccess);
        }

        OnContinueClick();
    }

    private bool IsEndGame()
    {
        int levelcount = GoogleLevelManager.GetLevelSettings()._levelSettings.Count;
        // With 10 levels, slot level 20 leaves remainder 0 and counts as the end of the game;
        // level 0 does as well.
        if (UpgradeHelper.GetPlayerSlotSettings()._level % levelcount == 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Both branches show the loading indicator first; the end of the game goes to MainMenuScene,
    /// and any other level goes to levelmap.
    /// </summary>
    public void OnRewardContinue()
    {
        if (IsEndGame())
        {
            LoadingIndicatorHelper.ShowIndicator(string.Empty, "Loading...");
            Application.LoadLevel("MainMenuScene");
        }
        else
        {
            LoadingIndicatorHelper.ShowIndicator(string.Empty, "Loading...");
            Application.LoadLevel("levelmap");
        }
    }




    public void OnContinueClick()
    {
        _randomReward.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        _rewardContinue.Hide(false);
        _giftbox.PlayAnim("open");
        Instantiate(_explosionParticles, _giftbox.transform.position - (new Vector3(0, 0, 5)), Quaternion.identity);
     

        // Random.Range with ints excludes its maximum, so mines are drawn from 1 to 3, and poison
        // and traps from 0 to 3.
        int minesToGive = UnityEngine.Random.Range(1, 4);
        int poisonToGive = UnityEngine.Random.Range(0, 4);
        int trapToGive = UnityEngine.Random.Range(0, 4);
        // Raising 1 to 2 leaves mines at 2 or 3 and traps at 0, 2 or 3.
        if (minesToGive == 1) minesToGive = 2;
        if (trapToGive == 1) trapToGive = 2;


        //gift the power.
        int _slotNr = UpgradeHelper.GetPlayerSlotSettings()._slotNr;

        // SetInt replaces any gift stored earlier for the slot. Slot numbers outside 0 to 2 store
        // nothing, but the text below still shows the drawn amounts.
        switch (_slotNr)
        {
            case 0: 
                PlayerPrefs.SetInt(EXTRA_MINES_0, minesToGive);
                PlayerPrefs.SetInt(EXTRA_POISON_0, poisonToGive);
                PlayerPrefs.SetInt(EXTRA_TRAPS_0, trapToGive);
                break;

            case 1: 
                PlayerPrefs.SetInt(EXTRA_MINES_1, minesToGive);
                PlayerPrefs.SetInt(EXTRA_POISON_1, poisonToGive);
                PlayerPrefs.SetInt(EXTRA_TRAPS_1, trapToGive);
                break;

            case 2: 
                PlayerPrefs.SetInt(EXTRA_MINES_2, minesToGive);
                PlayerPrefs.SetInt(EXTRA_POISON_2, poisonToGive);
                PlayerPrefs.SetInt(EXTRA_TRAPS_2, trapToGive);
                break;
            default: break;
        }



        _rewardText.Text = Language.Get("You gained") + " \n" + minesToGive + " " + Language.Get("mines") + ", " + trapToGive + " " + Language.Get("traps") + " \n" + Language.Get("for the next level!");

    }

    /// <summary>
    /// Logs the level and derives two flags, each 0 or 1: won from whether anything was killed, and
    /// wasContinued from LevelLoadHelper._playPreviousLevel.
    /// </summary>
    private void GAStatisticsElement(LevelStatisticsElement elem)
    {
        Debug.Log("should fill levelStat Texts now for level: " + _statisticsElem._level);

        float won = 0;
        if (elem._hasKilledSomething)
        {
            won = 1;
        }

        float wasContinued = 0;
        if (LevelLoadHelper._playPreviousLevel)
        {
            wasContinued = 1;
        }
    }

    /// <summary>
    /// Sends this level's figures to GPGS_Handler, with success and failure as a 1/0 pair based on
    /// life above 0. It then reports the running totals from GlobalStatistics to the leaderboards,
    /// which PushLeaderboardSuccess skips when the player is not signed in.
    /// </summary>
    private void GPGSaveLevel(LevelStatisticsElement elem, int lvlCoins, int lvlChemicals)
    {

        int levelSucceeded = 0;
        int levelFailed = 0;

        if (_statisticsElem._life > 0)
        {
            levelSucceeded = 1;
        }
        else
        {
            levelFailed = 1;
        }

        // The crystal total is passed in as lvlChemicals.
        GPGS_Handler.Instance.PushLevelSuccess(
            elem._kills,
            elem._killsBosses,
            elem._bullets,
            elem._crit,
            elem._specials,
            levelSucceeded,
            levelFailed,
            lvlCoins,
            lvlChemicals
        );

        StatisticsElement totalElem = MonobehaviourSingleton<GlobalStatistics>.Instance().GetStatisticsElement();

        GPGLevelBehaviour.PushLeaderboardSuccess(
            totalElem.enemiesKilled,
            totalElem.bossesKilled,
            totalElem.gunFired,
            totalElem.critHits,
            totalElem.specialsUsed,
            totalElem.levelsSucceeded,
            totalElem.levelsFailed,
            totalElem.totalCoins,
            totalElem.totalCrystals
        );
    }
}
