/// <summary>
/// Holds the player's saved progress; AddCoins adds to the stored coin count.
/// </summary>
public class PlayerManager
{
	public static readonly PlayerManager Instance = new PlayerManager();

	public Player player = new Player();

	public void AddCoins(int coins)
	{
		player.Coins = player.Coins + coins;
	}
}
