/*
 * Runs the map and level selection panel: view events set the current map or level on MapManager,
 * go back, or start loading the scene for the current map. ShowPanel hides the cars panel before
 * showing this one and refreshes the coin text. A load activates the Load object, calls
 * GameManager.LoadGame, and one second later Load switches scenes. SelectedMap must run before
 * level selection or loading, because both read MapManager's currentMap.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MapViewPresenter : ViewPresenterMono<MapViewPresenter, MapView>
{
	public override void ShowPanel()
	{
		ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.HidePanel();
		base.ShowPanel();
		UpdateCoinsTicketsStars();
	}

	protected override void Execute(ViewEvent ve, object o)
	{
		switch (ve)
		{
			case ViewEvent.SelectedMap:
				SelectedMap((int)o);
						SoundManager.Instance.PlayAudio("TapList");
				break;

			case ViewEvent.LoadScene:
			    ViewComponent.Load.SetActive(true);
						SoundManager.Instance.PlayAudio("TapOK");
				GameManager.LoadGame();
			    // Invoke finds Load by its string name, so renaming Load breaks this without a
			    // compile error; the scene switch runs one second after the Load object is
			    // activated.
			    Invoke("Load", 1f);
				break;

			case ViewEvent.Back:
				// o must be a boxed bool: true returns to the cars panel, false reopens level
				// selection for the current map.
				bool b = (bool) o;
				if (b)
				{
					HidePanel();
					ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
				}
				else {
					ShowSelectGameLevel();
				}
						SoundManager.Instance.PlayAudio("TapLightly");
				break;

			case ViewEvent.SelectedLevel:
				int level = (int) o;
				// Only records the level on the current map; the scene is not loaded until a
				// LoadScene event arrives.
				MapManager.Instance.currentMap.CurrentLevel = level;
				break;
			case ViewEvent.Share:
				GameManager.ShareOther();
				break;
			case ViewEvent.Rate:
					GameManager.RateGame();
				break;
		}
	}

	/// <summary>
	/// 更新显示的金币
	/// </summary>
	public void UpdateCoinsTicketsStars()
	{
		// Only coins are written, despite the method's name.
		ViewComponent.txtPlayerCoins.text = PlayerManager.Instance.player.Coins.ToString();
	}

	/// <summary>
	/// 选择 地图
	/// </summary>
	/// <param name="mapid"></param>
	private void SelectedMap(int mapid)
	{
		Debug.Log(mapid);
		// mapid indexes mapList directly, so an out-of-range id throws here.
		MapManager.Instance.currentMap = MapManager.Instance.mapList[mapid];
	}

	public void ShowSelectGameLevel()
    {
        // ShowPanel runs first, so the cars panel is hidden and coins are refreshed before the
        // level list is filled.
        ShowPanel();
        ViewComponent.ShowSelectGameLevel(MapManager.Instance.currentMap);
    }

    public void Load() {
        // The scene name is the map Id as text, e.g. Id 3 loads the scene named "3".
        SceneManager.LoadScene(MapManager.Instance.currentMap.Id.ToString());
    }
}
