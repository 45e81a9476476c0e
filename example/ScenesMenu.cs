/*
 * Builds the main menu and level map scenes. In the main menu, the slot page gets three slot
 * cards, each with new-game, continue and hardcore groups plus a start button that carries its
 * slot index to UpgradeScene. The remaining roots are single objects holding the menu's buttons,
 * ads, social and store handlers. The level map only adds the menu manager, the selection script
 * and a back button.
 */
using UnityEngine;

// The game's menu scenes. MainMenuScene: `settings` (slots), `menu` (scene changes), the page `slots` with the cards
// `slot0`..`slot2` (children newGameN, continueN with stageN / coinsN / gasN / retriesN, hardcoreN, startN) and
// `tutorials`, the buttons `achievements` and `leaderboards`, `title`, `volume` with `music`, `welcomeBack` with
// `welcomeText`, `review`, `startQuitAds`, `disableAds`, `GPGS_Handler`, `facebook`, `share`, `appodeal`.
// levelmap: `select` and `back` (to UpgradeScene) with its `menu`.
public static partial class Scenes
{
    static void RegisterMenu()
    {
        HostDriver.RegisterScene("MainMenuScene", MainMenuScene);
        HostDriver.RegisterScene("levelmap", LevelMap);
    }

    static void MainMenuScene()
    {
        Make("settings", null, typeof(PlayerSettingsManagerBehaviour));
        Make("menu", null, typeof(MenuManagerBehaviour));

        FadeSlotsBehaviour page = Make<FadeSlotsBehaviour>("slots", null);
        page._slots = new SlotActivationBehaviour[3];
        // Given empty arrays, so these fields are never null.
        page._elementsToActivate = new GameObject[0];
        page._elementsToActivateRecursively = new GameObject[0];
        for (int i = 0; i < 3; i++)
        {
            SlotActivationBehaviour slot = Make<SlotActivationBehaviour>("slot" + i, page.gameObject);
            // The card's id matches its name suffix, from 0 to 2.
            slot._slotId = i;
            slot._newGameElements = Make("newGame" + i, slot.gameObject);
            slot._continueGameElements = Make("continue" + i, slot.gameObject);
            // The stage, coins, gas and retries texts live under the continue group, so hiding
            // that group hides them too.
            slot._textStage = Text("stage" + i, slot._continueGameElements);
            slot._textCoins = Text("coins" + i, slot._continueGameElements);
            slot._textGas = Text("gas" + i, slot._continueGameElements);
            slot._textRetries = Text("retries" + i, slot._continueGameElements);
            slot._hardcoreGameElements = Make("hardcore" + i, slot.gameObject);
            // The start button loads UpgradeScene with playerSlot set to the index as text, for
            // example "1" for slot1. That is the parameter UpgradeScene reads to pick the slot.
            StartScene("start" + i, slot.gameObject, "UpgradeScene")._parameters.Add(new LevelChangeParameters("playerSlot", i.ToString()));
            page._slots[i] = slot;
        }
        page._tutorialsToShow = Make<TutorialsMainMenuBehaviour>("tutorials", page.gameObject);
        // The tutorial list holds a single object, tutorialSlots.
        page._tutorialsToShow._tutorials = new GameObject[] { Make("tutorialSlots", page._tutorialsToShow.gameObject) };

        Make("achievements", null, typeof(StartSceneBehaviour));
        Make("leaderboards", null, typeof(StartSceneBehaviour));
        Make("title", null, typeof(ScaleAxisToZeroBehaviour));

        Volume();

        WelcomeBack welcome = Make<WelcomeBack>("welcomeBack", null);
        // The welcome-back text object carries both the alert behaviour and its SpriteText.
        welcome._alertTextWelcomeback = Make<AlertTextBehaviour>("welcomeText", welcome.gameObject, typeof(SpriteText));
        Make("review", null, typeof(AskForReview));
        Make("startQuitAds", null, typeof(StartQuitInterstitialManager));
        SpriteText disableAds = Text("disableAds", null, "Disable Ads");
        // TranslateDisableads is given the SpriteText on its own object.
        disableAds.gameObject.AddComponent<TranslateDisableads>()._text = disableAds;
        Make("GPGS_Handler", null, typeof(GPGS_Handler));
        Make("facebook", null, typeof(FaceBook_Handler));
        Make("share", null, typeof(ShareViaShareDialogue));
        Make("appodeal", null, typeof(Appodeal_handler));
    }

    static void LevelMap()
    {
        Make("menu", null, typeof(MenuManagerBehaviour));
        Make("select", null, typeof(SelectBehaviour));
        // Back leads to UpgradeScene, not to the main menu.
        StartScene("back", null, "UpgradeScene");
    }
}
