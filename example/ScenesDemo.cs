/*
 * Builds the teddy and demo test scenes out of named objects. Each Make call creates an object,
 * optionally under a parent, with the listed components. The builder then fills the scripts'
 * public fields directly. RegisterDemo maps the scene names to these builders, so "load teddy" or
 * "load demo" runs them.
 */
using UnityEngine;

// The teddy and demo scenes: the achievements counter, and the demo GUI with its lines and bars.
public static partial class Scenes
{
    static void RegisterDemo()
    {
        HostDriver.RegisterScene("teddy", Teddy);
        HostDriver.RegisterScene("demo", Demo);
    }

    // GameCenter_handler is not in the scene: it comes through AchievementsLeaderBoards' Instance
    static void Teddy()
    {
        Make("AchievementsLeaderBoards", null, typeof(AchievementsLeaderBoards));
    }

    static void Demo()
    {
        demoGUI gui = Make<demoGUI>("demoGUI", null);
        gui.explosions = new GameObject[] { Effect("smallExplosion"), Effect("bigExplosion"), Effect("fireball") };

        Draw90ConnectionBehaviour connection = Make<Draw90ConnectionBehaviour>("connection", null);
        connection._lineMaterial = new Material();
        connection._to = Make("connectionTo", null);
        // Moves the end object off the origin to (100, 50), so the single connection has two
        // distinct ends.
        connection._to.transform.position = new Vector3(100, 50, 0);

        Draw90ConnectionsBehaviour connections = Make<Draw90ConnectionsBehaviour>("connections", null);
        connections._lineMaterial = new Material();
        connections._froms = new GameObject[2];
        connections._tos = new GameObject[2];
        // Builds two pairs: "from" i at (0, 100i) and "to" i at (200, 100i + 40). Pair 1 runs from
        // (0,0) to (200,40), and pair 2 from (0,100) to (200,140).
        for (int i = 0; i < 2; i++)
        {
            connections._froms[i] = Make("from" + (i + 1), connections.gameObject);
            connections._froms[i].transform.position = new Vector3(0, 100 * i, 0);
            connections._tos[i] = Make("to" + (i + 1), connections.gameObject);
            connections._tos[i].transform.position = new Vector3(200, 100 * i + 40, 0);
        }

        // The bar's renderer is tinted under "_Color" before the bar is switched to minion mode
        // with fading.
        HealthBarBehaviour minionBar = Tinted(Make("minionBar", null, typeof(Renderer), typeof(HealthBarBehaviour)), "_Color").GetComponent<HealthBarBehaviour>();
        minionBar._minionHealthBar = true;
        minionBar._useFading = true;
        Make("progressBar", null, typeof(ProgressBarBehaviour));
    }
}
