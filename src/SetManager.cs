/*
 * Reads and writes every setting straight through PlayerPrefs, so each get returns the last saved
 * value and a fresh install gets the defaults shown.
 */
using UnityEngine;

public class SetManager
{
	public static readonly SetManager Instance = new SetManager();

	/// <summary>
	/// The HUD's control scheme, 0 to 2.
	/// </summary>
	public int ControlType
	{
		get { return PlayerPrefs.GetInt("ControlType", 0); }
		set { PlayerPrefs.SetInt("ControlType", value); }
	}

	public int RateNum
	{
		get { return PlayerPrefs.GetInt("RateNum", 0); }
		set { PlayerPrefs.SetInt("RateNum", value); }
	}

	public bool Sound
	{
		// Booleans are stored as 1 or 0, and sound and blur both default to on.
		get { return PlayerPrefs.GetInt("Sound", 1) == 1; }
		set { PlayerPrefs.SetInt("Sound", value ? 1 : 0); }
	}

	public bool Blur
	{
		get { return PlayerPrefs.GetInt("Blur", 1) == 1; }
		set { PlayerPrefs.SetInt("Blur", value ? 1 : 0); }
	}

	public int Camera
	{
		// The camera dropdown index that GameMgr.Start selects, 0 by default.
		get { return PlayerPrefs.GetInt("Camera", 0); }
		set { PlayerPrefs.SetInt("Camera", value); }
	}

	public float MusicVolume
	{
		get { return PlayerPrefs.GetFloat("MusicVolume", 1f); }
		set { PlayerPrefs.SetFloat("MusicVolume", value); }
	}

	public float SoundVolume
	{
		get { return PlayerPrefs.GetFloat("SoundVolume", 1f); }
		set { PlayerPrefs.SetFloat("SoundVolume", value); }
	}
}
