/*
 * Keeps one background-music and sound-effect player alive and routes play, pause and stop
 * requests to named child AudioSources. Start reads the stored mute flags, indexes every
 * AudioSource under this object by its GameObject name, and starts "BGMusic" unless music is
 * muted. The toggle methods flip a flag, save it and swap a button sprite, while the play helpers
 * read those flags before starting a clip. Calls that index the dictionary directly need Start to
 * have run and the named child to exist.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(AudioListener))]
public class MusicSoundManager : MonoBehaviour 
{
	private static MusicSoundManager INSTANCE = null;
	/// <summary>
	/// If no instance is set yet, this looks for a scene object named "MusicSoundManager" or
	/// creates one, then attaches a new component; AddComponent runs Awake at once, which also sets
	/// INSTANCE.
	/// </summary>
	public static MusicSoundManager Instance 
	{
		get {
			if (INSTANCE == null) {
				GameObject go = GameObject.Find ("MusicSoundManager");
				if (go == null) {
					go = new GameObject("MusicSoundManager");
				}
				INSTANCE = go.AddComponent<MusicSoundManager>();
			}
			return INSTANCE;
		}
	}

	bool _MusicIsMuted;
	bool _SoundIsMuted;

	Dictionary<string, AudioSource> _AudioSources;

	void Awake()
	{
		if (INSTANCE == null) {
			INSTANCE = this;
		} else {
			// A second manager removes its whole GameObject, so only the first one keeps playing
			// audio.
			Destroy (gameObject);
		}
	}


	void Start () {
		int soundMuted = DBManager.getInstance().getMusicMutedStatus();
		int soundsMute = DBManager.getInstance().getSoundsMutedStatus();
		
		// Only a stored value of 1 means muted; 0 or any other value leaves music on.
		if (soundMuted == 1) {
			_MusicIsMuted = true;
		} else {
			_MusicIsMuted = false;
		}
		
		
		if (soundsMute == 1) {
			_SoundIsMuted = true;
		} else {
			_SoundIsMuted = false;
		}
		
		_AudioSources = new Dictionary<string, AudioSource> ();
		
		// Keys are child GameObject names, so two children with the same name keep only the last
		// one found.
		AudioSource[] allAudioSources = this.gameObject.GetComponentsInChildren<AudioSource> ();
		for (int i = 0; i < allAudioSources.Length; i++) {
			_AudioSources[allAudioSources[i].gameObject.name] = allAudioSources[i];
		}

		if (!_MusicIsMuted) {
			if (_AudioSources != null) {
				if(_AudioSources.ContainsKey("BGMusic"))
				{
				_AudioSources["BGMusic"].Play ();
				}
			}
		}
	}
	

	void Update () {
	
	}

	public void MuteMusic()
	{
		if (_MusicIsMuted)
		{
			_MusicIsMuted = false;
			
			// Indexing throws if no child is named "BGMusic", so this toggle depends on that child
			// existing.
			_AudioSources["BGMusic"].Play();
			
			DBManager.getInstance().setMusicMutedStatus(0);

			GameObject.Find("BtnMusic").GetComponent<Image>().sprite = Resources.Load<Sprite>("Settings/music_on");
		}
		else
		{
			_MusicIsMuted = true;
			
			
			_AudioSources["BGMusic"].Pause();
			
			DBManager.getInstance().setMusicMutedStatus(1);

			GameObject.Find("BtnMusic").GetComponent<Image>().sprite = Resources.Load<Sprite>("Settings/music_off");
		}

	}
	/// <summary>
	/// This only saves the flag and swaps the sprite; clips already playing keep going, and the
	/// flag only blocks later PlaySound calls.
	/// </summary>
	public void MuteSounds()
	{
		if (_SoundIsMuted)
		{
			_SoundIsMuted = false;
			DBManager.getInstance().setSoundsMutedStatus(0);
			
			GameObject.Find("BtnSound").GetComponent<Image>().sprite = Resources.Load<Sprite>("Settings/sound_on");
		}
		else
		{
			_SoundIsMuted = true;
			DBManager.getInstance().setSoundsMutedStatus(1);
			
			GameObject.Find("BtnSound").GetComponent<Image>().sprite = Resources.Load<Sprite>("Settings/sound_off");
		}
	}

	public void playNormalBgMusic()
	{
		if (!_MusicIsMuted) {
			_AudioSources["BGMusicWar"].Stop();

			_AudioSources["BGMusicNormal"].Play();
		}
	}

	public void playWarMusic()
	{
		if (!_MusicIsMuted) {
			_AudioSources["BGMusicNormal"].Pause();
			
			_AudioSources["BGMusicWar"].Play();
		}
	}

	public void stopWarMusic()
	{
		_AudioSources["BGMusicWar"].Stop();
	}

	/// <summary>
	/// Unknown names, or calls before Start builds the dictionary, do nothing rather than throw.
	/// </summary>
	void PlaySound(string name)
	{
		if (!_SoundIsMuted) 
		{
			if (_AudioSources != null) {
				if (_AudioSources.ContainsKey (name)) {
					_AudioSources [name].Play ();
				}
			}
		}
	}

	/// <summary>
	/// Unlike PlaySound, this indexes directly and throws if the name is not a key.
	/// </summary>
	void StopSound(string name)
	{
		if (_AudioSources [name].isPlaying) {
			_AudioSources [name].Stop();
		}
	}

	public void PlayBtnClickSound()
	{
		PlaySound ("BtnSound");
	}

	public void PlayBalloonPopSound()
	{
		PlaySound ("SoundBalloonPop");
	}

	public void PlaySideCannonSound()
	{
		PlaySound ("SoundSideCannon");
	}

	public void PlayRageOfBladesSound()
	{
		// Skipping Play while the clip runs stops repeated calls from restarting it from the
		// start.
		if (!_AudioSources ["SoundRageOfBlades"].isPlaying) {
			PlaySound ("SoundRageOfBlades");
		}
	}

	public void StopRageOfBladesSound()
	{
		StopSound ("SoundRageOfBlades");
	}

	public void PlayHornSound()
	{
		PlaySound ("SoundHorn");
	}

	/// <summary>
	/// War music and the sinking clip are stopped first so the win sound plays alone.
	/// </summary>
	public void PlayWinSound()
	{
		stopWarMusic ();
		StopSinkingShipSound ();
		PlaySound ("SoundWin");
	}

	public void PlaySinkingShipSound()
	{
		StopRageOfBladesSound ();
		PlaySound ("SoundSinkingShip");
	}
	
	public void StopSinkingShipSound()
	{
		StopSound ("SoundSinkingShip");
	}
}
