/*
 * Plays a list of clips one after another through an AudioSource it adds to its own GameObject in
 * Start. The index of the last clip played is saved in PlayerPrefs, so playback goes on from there
 * in the next run. Update starts the next clip whenever the source has stopped at time zero. The
 * static instance, set in Start, lets other code call Play, Pause, PlayNextSound and IsPlaying.
 */
using UnityEngine;

public class BackgroundSounds : MonoBehaviour {
	private const string PLAYERPREFS_startPlaySoundIndex = "BackgroundSounds_startPlaySoundIndex";
	static BackgroundSounds instance;
	int startPlaySoundIndex=0;
	
	AudioSource audioSource;
	[System.Serializable]
	public class SoundMy
	{
		public AudioClip audioClip;
	}
	[SerializeField]private SoundMy[] audioClips;
	[Range(0f,1f)]public float soundsVolume = 0.5f;

	public static BackgroundSounds GetInstance()
	{
		return instance;
	}
	public void Play() {
		audioSource.Play();
	}
	public void Pause() {
		audioSource.Pause();
	}
	public void PlayNextSound() {
		// The index advances before playing, so the first clip after startup is the one after the
		// stored index; with 3 clips and a stored 2, it wraps to 0.
		IncrementStartPlaySoundIndex ();
		PlaySoundByIndex(startPlaySoundIndex);
	}
	public bool IsPlaying() {
		return audioSource.isPlaying;
	}
	
	void Start () 
	{
		instance = this;
		audioSource = gameObject.AddComponent<AudioSource>();
		LoadFromPlayerPrefsStartPlaySoundIndex ();
	}
	void Update () 
	{
		if (!audioSource.isPlaying) {
			// A paused source keeps its time while a finished one returns to 0, so Pause holds
			// playback instead of skipping ahead.
			if (audioSource.time == 0f) {
				PlayNextSound();
			}
		}
	}
	void PlaySoundByIndex(int _soundIndex)
	{
		if (audioClips[_soundIndex].audioClip != null) {
			audioSource.clip = audioClips[_soundIndex].audioClip;
			audioSource.volume = soundsVolume;
			audioSource.Play();
		}
	}
	void LoadFromPlayerPrefsStartPlaySoundIndex()
	{
		startPlaySoundIndex = PlayerPrefs.GetInt (PLAYERPREFS_startPlaySoundIndex, 0);
	}
	void IncrementStartPlaySoundIndex()
	{
		startPlaySoundIndex++;
		if (startPlaySoundIndex > audioClips.Length-1) {
			startPlaySoundIndex = 0;	
		}
		PlayerPrefs.SetInt (PLAYERPREFS_startPlaySoundIndex, startPlaySoundIndex);
	}
}
