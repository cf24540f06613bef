/// <summary>
/// Holds the single map, map 1, which is also the current map.
/// </summary>
public class MapManager
{
	public static readonly MapManager Instance = new MapManager();

	public Map[] mapList = { new Map(1) };

	public Map currentMap;

	public MapManager()
	{
		currentMap = mapList[0];
	}
}
