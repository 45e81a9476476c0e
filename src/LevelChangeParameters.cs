/*
 * Serializable string key/value pair; the empty constructor lets Unity's serializer create
 * instances.
 */
using UnityEngine;

[System.Serializable]
public class LevelChangeParameters {
    public const string FROMSCENE = "fromScene";
    public string _key;
    public string _value;

    public LevelChangeParameters(string key, string val) {
        _key = key;
        _value = val;
    }

    public LevelChangeParameters() {
    }

}
