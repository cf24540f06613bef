public class PopularizeViewPresenter : ViewPresenterMono<PopularizeViewPresenter, PopularizeView>
{
	/// <summary>
	/// The store ids of the promoted games, in the order of PopularizeView's icons and names.
	/// </summary>
	private string[] packageNames = { "com.drift.speed.racing.vas", "com.road.racing.car.vas" };

	protected override void Execute(ViewEvent ve, object o)
	{
		if (ve == ViewEvent.Game3)
		{
			GameManager.OpenDownload(packageNames[(int)o]);
		}
	}
}
