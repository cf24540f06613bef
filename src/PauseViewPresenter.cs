/*
 * Handles the pause menu's events. It freezes time while the menu is shown, and its buttons resume
 * play, load a scene, toggle settings or open rankings and a store page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter, PauseView>
{
	public override void ShowPanel()
	{
		base.ShowPanel();
		// With timeScale 0, Time.deltaTime stops, so GameMgr's race clock stops while paused.
		Time.timeScale = 0;
	}

	protected override void Execute(ViewEvent ve, object o)
	{
		switch (ve)
		{
			case ViewEvent.Resume:
				HidePanel();
				ViewPresenterMono<GameViewPresenter, GameView>.Instance.ShowPanel();
				SoundManager.Instance.PlayAudio("click");
				break;

			case ViewEvent.LoadScene:
				ViewComponent.Load.SetActive(true);
				// Time has to run again before a load, since timeScale carries over into the next
				// scene.
				Time.timeScale = 1;
				// An o of true goes back to the Garage; false reloads the current level, which
				// restarts the race.
				SceneManager.LoadScene((bool)o ? "Garage" : SceneManager.GetActiveScene().name);
				break;

			case ViewEvent.Sound:
				SetManager.Instance.Sound = !SetManager.Instance.Sound;
				SoundManager.Instance.ApplySettings();
				SoundManager.Instance.PlayAudio("click");
				break;

			case ViewEvent.Blur:
				SetManager.Instance.Blur = !SetManager.Instance.Blur;
				SoundManager.Instance.PlayAudio("click");
				break;

			case ViewEvent.Rank:
				GameManager.ShowLeaderboardsRequested(MapManager.Instance.currentMap.MaxLevel, 1);
				break;

			case ViewEvent.Achievement:
				GameManager.ShowAchievementsRequested(MapManager.Instance.currentMap.MaxLevel);
				break;

			case ViewEvent.Game1:
				GameManager.OpenDownload("com.drift.speed.racing.vas");
				break;
		}
	}
}
