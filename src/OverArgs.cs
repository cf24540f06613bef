/// <summary>
/// What EndRace passes to the over screen: the coins earned, zero on a loss, and whether the race
/// was won.
/// </summary>
public class OverArgs
{
	public int allCoins;

	public bool isWin;
}
