using UnityEngine;

/// <summary>
/// The player's progress, read from and saved to PlayerPrefs; a new player starts with 10000 coins
/// and a last sign-in long ago.
/// </summary>
public class Player
{
	public int Coins
	{
		get { return PlayerPrefs.GetInt("Coins", 10000); }
		set { PlayerPrefs.SetInt("Coins", value); }
	}

	public int SignDay
	{
		get { return PlayerPrefs.GetInt("SignDay", 0); }
		set { PlayerPrefs.SetInt("SignDay", value); }
	}

	public int Year
	{
		get { return PlayerPrefs.GetInt("SignYear", 2000); }
		set { PlayerPrefs.SetInt("SignYear", value); }
	}

	public int Month
	{
		get { return PlayerPrefs.GetInt("SignMonth", 1); }
		set { PlayerPrefs.SetInt("SignMonth", value); }
	}

	public int Day
	{
		get { return PlayerPrefs.GetInt("SignDayOfMonth", 1); }
		set { PlayerPrefs.SetInt("SignDayOfMonth", value); }
	}

	public int Hour
	{
		get { return PlayerPrefs.GetInt("SignHour", 0); }
		set { PlayerPrefs.SetInt("SignHour", value); }
	}

	public int Minute
	{
		get { return PlayerPrefs.GetInt("SignMinute", 0); }
		set { PlayerPrefs.SetInt("SignMinute", value); }
	}

	public int Second
	{
		get { return PlayerPrefs.GetInt("SignSecond", 0); }
		set { PlayerPrefs.SetInt("SignSecond", value); }
	}
}
