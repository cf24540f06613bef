/*
 * Base for presenters. Each presenter sits on the same object as its view, registers itself as the
 * single Instance in Awake and receives the view's events through Execute.
 */
using UnityEngine;

public class ViewPresenterMono<TPresenter, TView> : MonoBehaviour
	where TPresenter : ViewPresenterMono<TPresenter, TView>
	where TView : ViewMono
{
	public static TPresenter Instance;

	protected TView ViewComponent;

	protected virtual void Awake()
	{
		Instance = (TPresenter)this;
		ViewComponent = GetComponent<TView>();
		// Assigning replaces any earlier handler, so only the latest presenter on a view hears its
		// events.
		ViewComponent.OnSendMessage = Execute;
	}

	protected virtual void Execute(ViewEvent ve, object o)
	{
	}

	public virtual void ShowPanel()
	{
		ViewComponent.ShowPanel();
	}

	public virtual void HidePanel()
	{
		ViewComponent.HidePanel();
	}
}
