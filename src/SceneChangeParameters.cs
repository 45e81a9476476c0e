/*
 * Static key/value store whose contents outlive scene loads within the running app.
 */
using UnityEngine;
using System.Collections.Generic;
public static class SceneChangeParameters {
    public static Dictionary<string /* key */, object /* value */> _parameters = new Dictionary<string, object>();
}
