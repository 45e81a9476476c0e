using UnityEngine;

// The level and its results: `testscene` (LevelLoader on `loader` with `bunker`, `spell1`-`spell3` and `levelMusic`;
// PlayerSettingsBehaviour on `player` with its bars, texts, buttons and the `buyMenu`; `sounds`; the HUD icons
// `hudGrenade`, `hudGas`, `hudTazer`; `progress`) and `StatisticsScene` (StatisticsLoaderBehaviour on `stats`).
// Both hold `settings` (PlayerSettingsManagerBehaviour), where UpgradeHelper finds the slot.
public static partial class Scenes
{
    static void RegisterLevel()
    {
        HostDriver.RegisterScene("testscene", Level);
        HostDriver.RegisterScene("StatisticsScene", Statistics);
    }

    static void Level()
    {
        Make("settings", null, typeof(PlayerSettingsManagerBehaviour));

        LevelLoader loader = Make("loader", null, typeof(LevelLoader)).GetComponent<LevelLoader>();
        loader._car = Make("bunker", loader.gameObject, typeof(PackedSprite), typeof(BunkerBehaviour), typeof(WallBehaviour));
        loader._spellSlots = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            loader._spellSlots[i] = Make("spell" + (i + 1), loader.gameObject, typeof(UIButton), typeof(SpellSlotBehaviour));
            loader._spellSlots[i].GetComponent<SpellSlotBehaviour>()._energyCost = 40 + 20 * i;
        }
        loader._levelMusic = Make("levelMusic", loader.gameObject, typeof(AudioControllerClass));
        loader._levelMusic.GetComponent<AudioSource>().clip = AudioClip.Create("levelMusic", 44100 * 90, 2, 44100, false);
        loader._levelMusic.GetComponent<AudioSource>().loop = true;
        loader._levelMusic.GetComponent<AudioControllerClass>()._maxVolume = 1;

        Make("levelStatistics", null, typeof(LevelStatistics));
        Make("globalStatistics", null, typeof(GlobalStatistics));

        PlayerSettingsBehaviour player = Make("player", null, typeof(PlayerSettingsBehaviour)).GetComponent<PlayerSettingsBehaviour>();
        player._lifeBar = Make("lifeBar", player.gameObject, typeof(HealthBarBehaviour)).GetComponent<HealthBarBehaviour>();
        player._energyBar = Make("energyBar", player.gameObject, typeof(HealthBarBehaviour)).GetComponent<HealthBarBehaviour>();
        player._coinsText = Make("coins", player.gameObject, typeof(SpriteText)).GetComponent<SpriteText>();
        player._crystalsText = Make("crystals", player.gameObject, typeof(SpriteText)).GetComponent<SpriteText>();
        player._levelText = Make("levelNr", player.gameObject, typeof(SpriteText)).GetComponent<SpriteText>();
        player._lowcrystalscolor = Color.red;
        player._baseButton = Make("baseButton", player.gameObject, typeof(UIButton)).GetComponent<UIButton>();
        player._baseButtonEnergyLow = Make("baseButtonLow", player.gameObject, typeof(UIButton)).GetComponent<UIButton>();
        player._buyMenu = Make("buyMenu", player.gameObject);
        for (int i = 0; i < 3; i++)
        {
            Make("buy" + i, player._buyMenu, typeof(UIStateToggleBtn), typeof(BoxCollider), typeof(BuyButtonBehaviour)).GetComponent<BuyButtonBehaviour>()._productId = i;
        }
        player._buyMenu.SetActive(false);
        player._levelSuccessPrefab = HostDriver.Prefab(Make("levelSuccess", null, typeof(SpriteText)));
        player._levelSuccessPrefab.GetComponent<SpriteText>().Text = "You survived!";
        player._levelLostPrefab = HostDriver.Prefab(Make("levelLost", null, typeof(SpriteText)));
        player._levelLostPrefab.GetComponent<SpriteText>().Text = "You were eaten!";
        player._levelSuccessParticles = HostDriver.Prefab(Make("fireworks", null, typeof(DieAfterTime)));
        player._gameShowAwardPrefab = HostDriver.Prefab(Make("award", null, typeof(PackedSprite)));
        player._lowLifeTexture = new Texture2D();
        player._showCheatMenu = true;

        SoundManagerBehaviour sounds = Make("sounds", null, typeof(SoundManagerBehaviour)).GetComponent<SoundManagerBehaviour>();
        string[] ids = { "level_start", "level_failed", "level_succesful", "use_crystal" };
        sounds._sounds = new SoundSetting[ids.Length];
        for (int i = 0; i < ids.Length; i++)
        {
            sounds._sounds[i] = new SoundSetting();
            sounds._sounds[i]._id = ids[i];
            sounds._sounds[i]._clip = AudioClip.Create(ids[i], 44100 * 2, 1, 44100, false);
        }

        HudIcon("hudGrenade", HudChosenSpecialBehaviour.SpecialType.GRENADE);
        HudIcon("hudGas", HudChosenSpecialBehaviour.SpecialType.GAS);
        HudIcon("hudTazer", HudChosenSpecialBehaviour.SpecialType.TAZER);
        Make("progress", null, typeof(ProgressBarBehaviour));
    }

    static void HudIcon(string name, HudChosenSpecialBehaviour.SpecialType type)
    {
        Make(name, null, typeof(PackedSprite), typeof(HudChosenSpecialBehaviour)).GetComponent<HudChosenSpecialBehaviour>()._specialType = type;
    }

    static void Statistics()
    {
        Make("settings", null, typeof(PlayerSettingsManagerBehaviour));

        StatisticsLoaderBehaviour stats = Make("stats", null, typeof(StatisticsLoaderBehaviour)).GetComponent<StatisticsLoaderBehaviour>();
        GameObject results = Make("results", stats.gameObject);
        stats._statisticsAssets = results.transform;
        stats._kills_text = StatText("kills", results);
        stats._kills_bonus_coins_text = StatText("killsCoins", results);
        stats._level_text = StatText("levelNr", results);
        stats._level_bonus_coins_text = StatText("levelCoins", results);
        stats._level_bonus_crystals_text = StatText("levelCrystals", results);
        stats._life_text = StatText("life", results);
        stats._life_bonus_coins_text = StatText("lifeCoins", results);
        stats._life_bonus_crystals_text = StatText("lifeCrystals", results);
        stats._total_coins_text = StatText("totalCoins", results);
        stats._total_crystals_text = StatText("totalCrystals", results);
        stats._successText = StatText("success", results);
        stats._badgeSuccess = Make("badge", results, typeof(PackedSprite)).GetComponent<PackedSprite>();
        stats._levelContinue = Make("levelContinue", results, typeof(UIButton)).GetComponent<UIButton>();
        stats._continueButtonText = StatText("continueText", stats._levelContinue.gameObject);

        GameObject reward = Make("reward", stats.gameObject);
        stats._rewardAssets = reward.transform;
        stats._giftbox = Make("giftbox", reward, typeof(PackedSprite)).GetComponent<PackedSprite>();
        stats._rewardText = StatText("rewardText", reward);
        stats._randomReward = Make("randomReward", reward, typeof(UIButton)).GetComponent<UIButton>();
        stats._clickToOpenText = StatText("clickToOpen", stats._randomReward.gameObject);
        stats._rewardContinue = Make("rewardContinue", reward, typeof(UIButton)).GetComponent<UIButton>();
        stats._rewardContinue.Hide(true);
        stats._continueButtonText2 = StatText("continueText2", stats._rewardContinue.gameObject);
        stats._explosionParticles = HostDriver.Prefab(Make("explosion", null, typeof(DieAfterTime)));
    }

    static SpriteText StatText(string name, GameObject parent)
    {
        return Make(name, parent, typeof(SpriteText)).GetComponent<SpriteText>();
    }
}
