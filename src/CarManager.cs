/*
 * Keeps the four cars and the current choice, stored as an index in PlayerPrefs, so stepping
 * forward or back wraps around the list.
 */
using UnityEngine;

public class CarManager
{
	public static readonly CarManager Instance = new CarManager();

	public Car[] cars =
	{
		new Car(0, "Falcon", 0, 180, 3000, 2500, 15),
		new Car(1, "Viper", 8000, 210, 4000, 3000, 18),
		new Car(2, "Thunder", 25000, 240, 5500, 3800, 22),
		new Car(3, "Phantom", 50000, 280, 7000, 4500, 26)
	};

	public Car currentCar
	{
		get { return cars[PlayerPrefs.GetInt("CurrentCar", 0)]; }
	}

	public Car GetNextCar()
	{
		return SelectCar(currentCar.id + 1);
	}

	public Car GetPreCar()
	{
		// Adding cars.Length - 1 steps back without a negative index. From car 0, 0 + 4 - 1 = 3,
		// and SelectCar takes 3 % 4 = 3.
		return SelectCar(currentCar.id + cars.Length - 1);
	}

	private Car SelectCar(int id)
	{
		PlayerPrefs.SetInt("CurrentCar", id % cars.Length);
		return currentCar;
	}
}
