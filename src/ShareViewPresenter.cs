/// <summary>
/// Opens the two promoted games' store pages from the share window; ShowPanelAndMore shows the
/// window with its yes/no part hidden.
/// </summary>
public class ShareViewPresenter : ViewPresenterMono<ShareViewPresenter, ShareView>
{
	protected override void Execute(ViewEvent ve, object o)
	{
		switch (ve)
		{
			case ViewEvent.Game1:
				GameManager.OpenDownload("com.drift.speed.racing.vas");
				break;

			case ViewEvent.Game2:
				GameManager.OpenDownload("com.road.racing.car.vas");
				break;
		}
	}

	public void ShowPanelAndMore()
	{
		ShowPanel();
		ViewComponent.HideYesNo();
	}
}
