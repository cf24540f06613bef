/// <summary>
/// The game's phases; only PLAY lets the race clock and the car input run.
/// </summary>
public enum GameState
{
	HOME,
	CARSSELECT,
	PLAY,
	OVER
}
