using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays sounds requested by id through PlaySoundEvent. Several settings may share an id, and one
/// of them is picked at random on each play.
/// </summary>
public class SoundManagerBehaviour : MonoBehaviour {
	public SoundSetting[] _sounds;
	private float _soundVolume = 0;
	
	private AudioSource _levelMusic;
	private float _lastSoundTimestamp;
	private Dictionary<string, List<SoundSetting> > _mappedSounds = new Dictionary<string, List<SoundSetting> >();
	
	public void OnEnable() {
		EventAggregator.GetEvent<PlaySoundEvent>().Subscribe(OnPlaySound);
	}
	
	public void OnDisable() {
		EventAggregator.GetEvent<PlaySoundEvent>().Unsubscribe(OnPlaySound);
	}

	// Use this for initialization
	public void Awake () {
		if(_levelMusic != null) {
			_levelMusic.volume = PlayerPrefs.GetFloat("_musicVolume", VolumeControllerBehaviour._VOLMED);
		}
		// With no saved value the volumes are medium, as in the volume settings.
		_soundVolume = PlayerPrefs.GetFloat("_soundVolume", VolumeControllerBehaviour._VOLMED);
		
		foreach(SoundSetting sound in _sounds) {
			// Entries with an empty id or no clip are skipped, so a clip-less setting never
			// reaches PlayClipAt.
			if(sound._id != null && sound._id.Length > 0 && sound._clip != null) {
				if(_mappedSounds.ContainsKey(sound._id) == false) {
					_mappedSounds[sound._id] = new List<SoundSetting>();
				}
			
				_mappedSounds[sound._id].Add(sound);
			}
		}
	}
	
	/// <summary>
	/// Plays an <see cref="AudioClip"/> at a given position in world space.
	/// <para><b>clip</b> The clip to play.</para>
	/// <para><b>pos</b> The world position in the created audio source.</para>
	/// <para><b>Returns:</b> A reference to the created AudioSource</para>
	/// </summary>
	public AudioSource PlayClipAt(AudioClip clip, Vector3 pos) {
		// Each call gets its own object and source, so overlapping sounds never share an
		// AudioSource.
		GameObject tempGO = new GameObject ("TempAudio"); // create the temp object
		tempGO.transform.position = pos; // set its position
		AudioSource aSource = tempGO.AddComponent<AudioSource> (); // add an audio source
		aSource.clip = clip; // define the clip

		aSource.Play(); // start the sound
		Destroy (tempGO, clip.length); // destroy object after clip duration
		return aSource; // return the AudioSource reference
	}
	
	/// <summary>
	/// Only ids containing "spawn" are throttled. All of them share one timestamp, and one arriving
	/// within 0.1 s of the last played one is dropped. A dropped call does not move the timestamp.
	/// </summary>
	protected bool CheckLastPlayed(string id) {
		if(id.Contains("spawn") == false) return false;
		
		if(Time.timeSinceLevelLoad - _lastSoundTimestamp < 0.1f) {
			return true;
		}
		
		_lastSoundTimestamp = Time.timeSinceLevelLoad;
		return false;
	}
	
	public void OnPlaySound (string id) {
		if(CheckLastPlayed(id)) return;
		
		if(_mappedSounds.ContainsKey(id)) {
			List<SoundSetting> settings = _mappedSounds[id];
			// The int overload of Random.Range excludes the maximum. Lists are created only when
			// an entry is added, so Count is at least 1.
			SoundSetting setting = settings[Random.Range(0, settings.Count)];
			AudioSource source = PlayClipAt(setting._clip, Vector3.zero);
			source.volume = _soundVolume * setting._volume;

			if(setting._useRandom == true) {
				source.pitch = Random.Range(0.9f, 1.3f);
				// Volume varies by a factor of 0.8 to 1.2 and is clamped to 0..1. For example, 0.9
				// * 1.2 * 1.0 = 1.08 becomes 1.
				source.volume = System.Math.Min(1, System.Math.Max(0, _soundVolume * Random.Range(0.8f, 1.2f) * setting._volume));
			}

			// End-of-level sounds also remove the level music so it does not play over them.
			if (id.Equals("level_succesful") == true || id.Equals("level_failed") == true) {
				Destroy(MonobehaviourSingleton<LevelLoader>.Instance().GetCurLevelMusicObject());
			}
		} else {
			LoggerManager.Error("SoundManager::OnPlaySound: ID not found: " + id);
		}
	}
}
