/*
 * Keeps one audio source for music and one for effects. Both are built in Awake and set from the
 * saved settings before the first track plays. Clips load by name from Resources/Sounds.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;

	public AudioSource musicAudioCSource;

	public AudioSource btnAudioSource;

	private void Awake()
	{
		Instance = this;
		musicAudioCSource = gameObject.AddComponent<AudioSource>();
		btnAudioSource = gameObject.AddComponent<AudioSource>();
		ApplySettings();
		PlayBGM("BGM0");
	}

	/// <summary>
	/// Applies the saved volumes and sound setting.
	/// </summary>
	public void ApplySettings()
	{
		musicAudioCSource.volume = SetManager.Instance.MusicVolume;
		btnAudioSource.volume = SetManager.Instance.SoundVolume;
		// Turning sound off mutes both sources but leaves their volumes as saved.
		musicAudioCSource.mute = btnAudioSource.mute = !SetManager.Instance.Sound;
	}

	public void PlayAudio(string name)
	{
		btnAudioSource.PlayOneShot(Resources.Load<AudioClip>("Sounds/" + name));
	}

	public void PlayBGM(string name)
	{
		musicAudioCSource.clip = Resources.Load<AudioClip>("Sounds/" + name);
		musicAudioCSource.Play();
	}
}
