/// <summary>
/// A reward kind kept in GameMgr.gt; Coins is its only value.
/// </summary>
public enum AdGetType
{
	Coins
}
