using UnityEngine;

// The 001_part scenes: the main menu with its toolkit objects, the effects and the flipbook.
public static partial class Scenes
{
    static void Register001()
    {
        HostDriver.RegisterScene("mainMenuScene", MainMenu);
        HostDriver.RegisterScene("effects", Effects);
        HostDriver.RegisterScene("flipbook", Flipbook);
    }

    static void MainMenu()
    {
        GameObject menu = Make("menu", null, typeof(FadeAllMenuBehaviours));
        Make("title", menu, typeof(SpriteText)).GetComponent<SpriteText>().Text = "Main Menu";
        GameObject play = Make("playButton", menu, typeof(UIButton));
        Make("playText", play, typeof(SpriteText)).GetComponent<SpriteText>().Text = "Play";

        Volume();

        Make("consoleLogger", null, typeof(DebugConsoleLogger));
        Make("ingameLogger", null, typeof(IngameConsoleLogger));
        Make("eventUser", null, typeof(TestEventUser));
        Make("eventReceiver", null, typeof(TestEventReceiver));
        Make("debugDisplay", null, typeof(DebugDisplay)).GetComponent<DebugDisplay>()._useOnScreen = true;
        Make("fps", null, typeof(SpriteText), typeof(FPSBehaviour));
        Make("cloud1", null, typeof(CloudBehaviour)).transform.position = new Vector3(0, 100, 0);
        Make("cloud2", null, typeof(CloudBehaviour)).transform.position = new Vector3(198, 120, 0);
    }

    static void Effects()
    {
        Make("dieAfterTime", null, typeof(DieAfterTime)).GetComponent<DieAfterTime>()._time = 1;
        Tinted(Make("fadeAway", null, typeof(Renderer), typeof(FadeAwayAfterLoadBehaviour)), "_mainColor");
        Tinted(Make("fadeOutAndScale", null, typeof(Renderer), typeof(FadeOutAndScaleBehaviour)), "_MainColor").GetComponent<FadeOutAndScaleBehaviour>()._scalePerSec = 1;
        Make("bar", null, typeof(ScaleAxisToZeroBehaviour));

        TriggerBehaviour trigger = Make("trigger", null, typeof(TriggerBehaviour)).GetComponent<TriggerBehaviour>();
        trigger._onTriggerEnter = "FadeIn";
        trigger._onTriggerExit = "FadeOut";
        AudioControllerClass sound = Make("sound", trigger.gameObject, typeof(AudioControllerClass)).GetComponent<AudioControllerClass>();
        sound._fadeInOnStart = false;
        sound._maxVolume = 1;
        sound._fadeTime = 1;
        sound.GetComponent<AudioSource>().clip = AudioClip.Create("wind", 44100, 1, 44100, false);
        sound.GetComponent<AudioSource>().loop = true;
        Make("oneShot", null, typeof(TriggerBehaviour)).GetComponent<TriggerBehaviour>()._oneShot = true;

        GameObject bullet = HostDriver.Prefab(Tinted(Make("bullet", null, typeof(Renderer), typeof(EchoGameObject)), "_MainColor"));
        Make("pool", null, typeof(EchoPoolManager)).GetComponent<EchoPoolManager>().GameObjectPrefab = bullet;
    }

    static void Flipbook()
    {
        FlipbookBehaviour flipbook = Make("flipbook", null, typeof(FlipbookBehaviour)).GetComponent<FlipbookBehaviour>();
        flipbook._pages = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            flipbook._pages[i] = Make("page" + (i + 1), null);
            flipbook._pages[i].transform.position = new Vector3(20 * i, 0, 0);
        }
        Make("camera", null, typeof(Camera));
    }

    // a renderer whose material has that colour, opaque white
    static GameObject Tinted(GameObject go, string colorName)
    {
        go.GetComponent<Renderer>().sharedMaterial = new Material();
        go.GetComponent<Renderer>().sharedMaterial.SetColor(colorName, Color.white);
        return go;
    }
}
