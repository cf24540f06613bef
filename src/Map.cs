using UnityEngine;

public class Map
{
	/// <summary>
	/// The level scene's name.
	/// </summary>
	public int Id;

	public Map(int id)
	{
		Id = id;
	}

	/// <summary>
	/// The highest unlocked level.
	/// </summary>
	public int MaxLevel
	{
		get { return PlayerPrefs.GetInt("MaxLevel" + Id, 1); }
		set { PlayerPrefs.SetInt("MaxLevel" + Id, value); }
	}

	public int CurrentLevel
	{
		get { return PlayerPrefs.GetInt("CurrentLevel" + Id, 1); }
		set { PlayerPrefs.SetInt("CurrentLevel" + Id, value); }
	}
}
