/*
 * Builds the level scene and the statistics scene shown after it. Each starts with the settings
 * manager and then adds the scripts, whose inspector fields are filled with freshly made child
 * objects, texts, prefabs and effects. Objects made with the loader, player or stats as parent
 * appear nested under them in show output. RegisterLevel ties both builders to the names used with
 * load.
 */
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
        // Made first, so it comes ahead of every other root in hierarchy order.
        Make("settings", null, typeof(PlayerSettingsManagerBehaviour));

        LevelLoader loader = Make<LevelLoader>("loader", null);
        // The bunker carries its sprite, bunker and wall behaviours on one object under loader,
        // and serves as the loader's _car.
        loader._car = Make("bunker", loader.gameObject, typeof(PackedSprite), typeof(BunkerBehaviour), typeof(WallBehaviour));
        loader._spellSlots = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            SpellSlotBehaviour spell = Make<SpellSlotBehaviour>("spell" + (i + 1), loader.gameObject, typeof(UIButton));
            // Costs rise by 20 per slot: 40 + 20 × i gives 40, 60 and 80 energy for spell1 to
            // spell3.
            spell._energyCost = 40 + 20 * i;
            loader._spellSlots[i] = spell.gameObject;
        }
        // Music yields an audio controller, and the loader keeps only its GameObject.
        loader._levelMusic = Music("levelMusic", loader.gameObject).gameObject;

        Make("levelStatistics", null, typeof(LevelStatistics));
        Make("globalStatistics", null, typeof(GlobalStatistics));

        PlayerSettingsBehaviour player = Make<PlayerSettingsBehaviour>("player", null);
        GameObject go = player.gameObject;
        player._lifeBar = Make<HealthBarBehaviour>("lifeBar", go);
        player._energyBar = Make<HealthBarBehaviour>("energyBar", go);
        player._coinsText = Text("coins", go);
        player._crystalsText = Text("crystals", go);
        player._levelText = Text("levelNr", go);
        player._lowcrystalscolor = Color.red;
        player._baseButton = Make<UIButton>("baseButton", go);
        player._baseButtonEnergyLow = Make<UIButton>("baseButtonLow", go);
        player._buyMenu = Make("buyMenu", go);
        // The buy buttons are added while buyMenu is still active, and then the menu is switched
        // off. Its children stay in the scene, listed as inactive.
        BuyButtons(player._buyMenu);
        player._buyMenu.SetActive(false);
        // The result texts are made as scene objects carrying their messages and passed through
        // HostDriver.Prefab to fill the prefab fields.
        player._levelSuccessPrefab = HostDriver.Prefab(Text("levelSuccess", null, "You survived!").gameObject);
        player._levelLostPrefab = HostDriver.Prefab(Text("levelLost", null, "You were eaten!").gameObject);
        player._levelSuccessParticles = Effect("fireworks");
        player._gameShowAwardPrefab = Effect("award");
        player._lowLifeTexture = new Texture2D();
        player._showCheatMenu = true;

        SoundManagerBehaviour sounds = Make<SoundManagerBehaviour>("sounds", null);
        // Each id gets its own clip of 44100 × 2 = 88200 mono samples at 44100 Hz, which is two
        // seconds.
        string[] ids = { "level_start", "level_failed", "level_succesful", "use_crystal" };
        sounds._sounds = new SoundSetting[ids.Length];
        for (int i = 0; i < ids.Length; i++)
        {
            sounds._sounds[i] = new SoundSetting();
            sounds._sounds[i]._id = ids[i];
            sounds._sounds[i]._clip = AudioClip.Create(ids[i], 44100 * 2, 1, 44100, false);
        }

        // Each HUD icon is a PackedSprite tagged with one special type.
        Make<HudChosenSpecialBehaviour>("hudGrenade", null, typeof(PackedSprite))._specialType = HudChosenSpecialBehaviour.SpecialType.GRENADE;
        Make<HudChosenSpecialBehaviour>("hudGas", null, typeof(PackedSprite))._specialType = HudChosenSpecialBehaviour.SpecialType.GAS;
        Make<HudChosenSpecialBehaviour>("hudTazer", null, typeof(PackedSprite))._specialType = HudChosenSpecialBehaviour.SpecialType.TAZER;
        Make("progress", null, typeof(ProgressBarBehaviour));
    }

    static void Statistics()
    {
        // This scene also holds its own settings manager made first, like the level.
        Make("settings", null, typeof(PlayerSettingsManagerBehaviour));

        StatisticsLoaderBehaviour stats = Make<StatisticsLoaderBehaviour>("stats", null);
        GameObject go = stats.gameObject;
        stats._kills_text = Text("kills", go);
        stats._kills_bonus_coins_text = Text("killsCoins", go);
        stats._level_text = Text("levelNr", go);
        stats._level_bonus_coins_text = Text("levelCoins", go);
        stats._level_bonus_crystals_text = Text("levelCrystals", go);
        stats._life_text = Text("life", go);
        stats._life_bonus_coins_text = Text("lifeCoins", go);
        stats._life_bonus_crystals_text = Text("lifeCrystals", go);
        stats._total_coins_text = Text("totalCoins", go);
        stats._total_crystals_text = Text("totalCrystals", go);
        stats._successText = Text("success", go);
        stats._badgeSuccess = Make<PackedSprite>("badge", go);
        stats._levelContinue = Make<UIButton>("levelContinue", go);
        // Each continue label sits under its button, not directly under stats.
        stats._continueButtonText = Text("continueText", stats._levelContinue.gameObject);

        stats._giftbox = Make<PackedSprite>("giftbox", go);
        stats._rewardText = Text("rewardText", go);
        stats._randomReward = Make<UIButton>("randomReward", go);
        stats._clickToOpenText = Text("clickToOpen", stats._randomReward.gameObject);
        stats._rewardContinue = Make<UIButton>("rewardContinue", go);
        // rewardContinue starts hidden, while the level continue button stays visible.
        stats._rewardContinue.Hide(true);
        stats._continueButtonText2 = Text("continueText2", stats._rewardContinue.gameObject);
        stats._explosionParticles = Effect("explosion");
    }
}
