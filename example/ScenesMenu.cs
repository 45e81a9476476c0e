using System.Collections.Generic;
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

        FadeSlotsBehaviour page = Make("slots", null, typeof(FadeSlotsBehaviour)).GetComponent<FadeSlotsBehaviour>();
        page._slots = new SlotActivationBehaviour[3];
        page._elementsToActivate = new GameObject[0];
        page._elementsToActivateRecursively = new GameObject[0];
        for (int i = 0; i < 3; i++)
        {
            SlotActivationBehaviour slot = Make("slot" + i, page.gameObject, typeof(SlotActivationBehaviour)).GetComponent<SlotActivationBehaviour>();
            slot._slotId = i;
            slot._newGameElements = Make("newGame" + i, slot.gameObject);
            MenuText("newGameText" + i, slot._newGameElements, "New Game");
            slot._continueGameElements = Make("continue" + i, slot.gameObject);
            slot._textStage = MenuText("stage" + i, slot._continueGameElements, string.Empty);
            slot._textCoins = MenuText("coins" + i, slot._continueGameElements, string.Empty);
            slot._textGas = MenuText("gas" + i, slot._continueGameElements, string.Empty);
            slot._textRetries = MenuText("retries" + i, slot._continueGameElements, string.Empty);
            slot._hardcoreGameElements = Make("hardcore" + i, slot.gameObject);
            MenuText("hardcoreText" + i, slot._hardcoreGameElements, "Hardcore");
            StartSceneBehaviour start = Make("start" + i, slot.gameObject, typeof(UIButton), typeof(StartSceneBehaviour)).GetComponent<StartSceneBehaviour>();
            start._scene = "UpgradeScene";
            start._parameters = new List<LevelChangeParameters> { new LevelChangeParameters("playerSlot", i.ToString()) };
            page._slots[i] = slot;
        }
        page._tutorialsToShow = Make("tutorials", page.gameObject, typeof(TutorialsMainMenuBehaviour)).GetComponent<TutorialsMainMenuBehaviour>();
        page._tutorialsToShow._tutorials = new GameObject[] { MenuText("tutorialSlots", page._tutorialsToShow.gameObject, "Choose a slot to play").gameObject };

        Make("achievements", null, typeof(UIButton), typeof(StartSceneBehaviour));
        Make("leaderboards", null, typeof(UIButton), typeof(StartSceneBehaviour));
        MenuText("title", null, "Dino Bunker Defense").gameObject.AddComponent<ScaleAxisToZeroBehaviour>();

        Volume();

        WelcomeBack welcome = Make("welcomeBack", null, typeof(WelcomeBack)).GetComponent<WelcomeBack>();
        welcome._alertTextWelcomeback = MenuText("welcomeText", welcome.gameObject, string.Empty).gameObject.AddComponent<AlertTextBehaviour>();
        Make("review", null, typeof(AskForReview));
        Make("startQuitAds", null, typeof(StartQuitInterstitialManager));
        SpriteText disableAds = MenuText("disableAds", null, "Disable Ads");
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
        StartSceneBehaviour back = Make("back", null, typeof(UIButton), typeof(StartSceneBehaviour)).GetComponent<StartSceneBehaviour>();
        back._scene = "UpgradeScene";
        back._parameters = new List<LevelChangeParameters>();
    }

    static SpriteText MenuText(string name, GameObject parent, string text)
    {
        SpriteText sprite = Make(name, parent, typeof(SpriteText)).GetComponent<SpriteText>();
        sprite.Text = text;
        return sprite;
    }
}
