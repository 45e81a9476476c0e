/*
 * Serializable record pairing an audio clip with an id, flag and volume.
 */
using UnityEngine;
using System;

[Serializable]
public class SoundSetting {
	public string _id;
	public AudioClip _clip;
	public bool _useRandom;
	public float _volume = 1f;
}
