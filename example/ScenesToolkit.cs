/*
 * Builds the toolkit's own scenes: the main menu with its loggers, event test objects, debug
 * display and clouds; the effect behaviours with a trigger, a sound and a bullet pool; and a
 * three-page flipbook with a camera. RegisterToolkit ties each builder to its scene name. Note
 * that "mainMenuScene" here is distinct from the game's "MainMenuScene".
 */
using UnityEngine;

// The toolkit's scenes: the main menu with its toolkit objects, the effects and the flipbook.
public static partial class Scenes
{
    static void RegisterToolkit()
    {
        HostDriver.RegisterScene("mainMenuScene", MainMenu);
        HostDriver.RegisterScene("effects", Effects);
        HostDriver.RegisterScene("flipbook", Flipbook);
    }

    static void MainMenu()
    {
        // The title and the play button sit under the menu object, so its fade behaviour has the
        // whole menu beneath it.
        GameObject menu = Make("menu", null, typeof(FadeAllMenuBehaviours));
        Text("title", menu);
        Text("playText", Make("playButton", menu, typeof(UIButton)));

        Volume();

        Make("consoleLogger", null, typeof(DebugConsoleLogger));
        Make("ingameLogger", null, typeof(IngameConsoleLogger));
        Make("eventUser", null, typeof(TestEventUser));
        Make("eventReceiver", null, typeof(TestEventReceiver));
        Make<DebugDisplay>("debugDisplay", null)._useOnScreen = true;
        Make("fps", null, typeof(SpriteText), typeof(FPSBehaviour));
        // The two clouds start apart, at (0,100) and (198,120).
        Make("cloud1", null, typeof(CloudBehaviour)).transform.position = new Vector3(0, 100, 0);
        Make("cloud2", null, typeof(CloudBehaviour)).transform.position = new Vector3(198, 120, 0);
    }

    static void Effects()
    {
        Make<DieAfterTime>("dieAfterTime", null)._time = 1;
        // Each renderer is tinted under the property name given here: "_mainColor" for one script
        // and "_MainColor" for the other. The two names differ in case.
        Tinted(Make("fadeAway", null, typeof(Renderer), typeof(FadeAwayAfterLoadBehaviour)), "_mainColor");
        Tinted(Make("fadeOutAndScale", null, typeof(Renderer), typeof(FadeOutAndScaleBehaviour)), "_MainColor").GetComponent<FadeOutAndScaleBehaviour>()._scalePerSec = 1;
        Make("bar", null, typeof(ScaleAxisToZeroBehaviour));

        TriggerBehaviour trigger = Make<TriggerBehaviour>("trigger", null);
        // The trigger sends these message names on enter and exit. Its child sound starts without
        // fading in and fades over one second.
        trigger._onTriggerEnter = "FadeIn";
        trigger._onTriggerExit = "FadeOut";
        AudioControllerClass sound = Music("sound", trigger.gameObject);
        sound._fadeInOnStart = false;
        sound._fadeTime = 1;
        // A second trigger, set to fire only once.
        Make<TriggerBehaviour>("oneShot", null)._oneShot = true;

        // The tinted bullet becomes a prefab, and the pool hands out copies of it.
        GameObject bullet = HostDriver.Prefab(Tinted(Make("bullet", null, typeof(Renderer), typeof(EchoGameObject)), "_MainColor"));
        Make<EchoPoolManager>("pool", null).GameObjectPrefab = bullet;
    }

    static void Flipbook()
    {
        FlipbookBehaviour flipbook = Make<FlipbookBehaviour>("flipbook", null);
        flipbook._pages = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Pages sit at x = 0, 20 and 40.
            flipbook._pages[i] = Make("page" + (i + 1), null);
            flipbook._pages[i].transform.position = new Vector3(20 * i, 0, 0);
        }
        Make("camera", null, typeof(Camera));
    }
}
