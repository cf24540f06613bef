/*
 * Drives the home menu. Start sets the game state to HOME and shows the panel. When GameMgr's
 * menuBack is false, the cars panel opens instead of the menu. Execute maps button events to exit,
 * share, rate, download and navigation actions.
 */
using UnityEngine;

public class MenuViewPresenter : ViewPresenterMono<MenuViewPresenter, MenuView>
{

	private void Start()
	{
	    GameMgr.Instance.GameState = GameState.HOME;
		ShowPanel();
	}

	public override void ShowPanel()
	{
		if (!GameMgr.Instance.menuBack)
		{
			
			// The menu panel itself stays hidden on this path, so a fresh start opens straight on
			// car selection.
			ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
		} else {
			base.ShowPanel();
		}
		// GameStart runs on both branches, so every ShowPanel call repeats it.
		GameManager.GameStart();
	}

	protected override void Execute(ViewEvent ve, object o)
	{
		switch (ve)
		{
			case ViewEvent.Exit:
				GameManager.ExitGame();

				// The share panel is shown after ExitGame returns, on the same click.
				ViewPresenterMono<ShareViewPresenter, ShareView>.Instance.ShowPanel();
				SoundManager.Instance.PlayAudio("click");
				break;

			case ViewEvent.MoreGame:
				ViewPresenterMono<ShareViewPresenter, ShareView>.Instance.ShowPanelAndMore();
						SoundManager.Instance.PlayAudio("click");
				break;

			case ViewEvent.Next:
				ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
				SoundManager.Instance.PlayAudio("menu_play");
				break;

			case ViewEvent.Game1:

				GameManager.OpenDownload("com.drift.speed.racing.vas");
				break;
			case ViewEvent.Share:
				GameManager.ShareOther();
				break;
			case ViewEvent.Rate:
				GameManager.RateGame();
				break;
		}
	}
}
