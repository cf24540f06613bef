/*
 * Holds one car's fixed stats and price in memory, while its locked state lives in PlayerPrefs
 * under a key built from its id.
 */
using UnityEngine;

public class Car
{
	public int id;

	public string name;

	public int price;

	/// <summary>
	/// Bought with coins (true) or diamonds (false).
	/// </summary>
	public bool CoinsOrDia = true;

	public int CurrentMaxSpeed;

	public int CurrentAcc;

	public int CurrentBrake;

	public int CurrentFuel;

	public Car(int id, string name, int price, int maxSpeed, int acc, int brake, int fuel)
	{
		this.id = id;
		this.name = name;
		this.price = price;
		CurrentMaxSpeed = maxSpeed;
		CurrentAcc = acc;
		CurrentBrake = brake;
		CurrentFuel = fuel;
	}

	public bool Locked
	{
		// With no saved value, car 0 is unlocked and every other car is locked. For example, id 2
		// reads key CarLocked2, which defaults to 1.
		get { return PlayerPrefs.GetInt("CarLocked" + id, id == 0 ? 0 : 1) == 1; }
		set { PlayerPrefs.SetInt("CarLocked" + id, value ? 1 : 0); }
	}
}
