/*
 * Shows a tip that waits two seconds, slides up 100 units over 0.3 s and then hides.
 */
using UnityEngine;

public class TipViewPresenter : ViewPresenterMono<TipViewPresenter, TipView>
{
	public void UpdateTipMessage(string message)
	{
		ShowPanel();
		ViewComponent.UpdateTipMess(message);
		UIAnimation.Instance.TransfromPosition(ViewComponent.ui, Vector3.zero, Vector3.up * 100f, 0.3f, 2f, true);
	}
}
