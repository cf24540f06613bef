using UnityEngine;

public class GameContext : MonoBehaviour
{
	public static GameContext gameContext;

	/// <summary>
	/// The car prefabs, indexed by Car.id.
	/// </summary>
	public Transform[] prefabs;

	private void Awake()
	{
		gameContext = this;
	}
}
