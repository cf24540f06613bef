/*
 * Runs the main menu. Opening it resets Time.timeScale to 1 and starts a pulsing font animation on
 * txt, and closing it stops the animation. Clicks the base class does not take become ViewEvent
 * messages; Play hides the menu before sending Next.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MenuView : ViewMono
{
	public const string btnMore = "btnMore";

	public const string btnPlay = "btnPlay";

	public const string btnExit = "btnExit";

	public const string btnRate = "btnRate";

	public const string btnShare = "btnShare";

	public const string btnRank = "btnRank";

	public const string btnLevel = "btnLevel";

	public const string btnGetFree = "btnGetFree";

	public const string btnGame1 = "btnGame1";

	public Text txt;

	private void Start()
	{
		gameObject.AddComponent<MenuViewPresenter>();
	}

	public override void ShowPanel()
	{
		base.ShowPanel();
		Time.timeScale = 1f;
		// Started by name so that HidePanel's StopCoroutine with the same string can stop it.
		StartCoroutine("TextAni");
	}

	public override void HidePanel()
	{
		base.HidePanel();
		StopCoroutine("TextAni");
	}

	protected override bool HandButton(GameObject btn)
	{
		if (base.HandButton(btn))
		{
			return true;
		}
		switch (btn.name)
		{
		case "btnPlay":
			HidePanel();
			OnSendMessage(ViewEvent.Next, null);
			break;
		case "btnMore":
			OnSendMessage(ViewEvent.MoreGame, null);
			break;
		case "btnExit":
			OnSendMessage(ViewEvent.Exit, null);
			break;
		case "btnShare":
			OnSendMessage(ViewEvent.Share, null);
			break;
		case "btnRate":
			OnSendMessage(ViewEvent.Rate, null);
			break;
		case "btnGame1":
			OnSendMessage(ViewEvent.Game1, null);
			break;
		case "btnGame2":
			OnSendMessage(ViewEvent.Game1, null);
			break;
		}
		return true;
	}

	/// <summary>
	/// Grows the font from 25 to 35 over about half a second, then shrinks it back, reversing at
	/// each end. A time of 0.25 gives size 30, and Mathf.Lerp clamps, so the size stays within 25
	/// to 35.
	/// </summary>
	private IEnumerator TextAni()
	{
		float time = 0f;
		bool add = false;
		txt.fontSize = 25;
		while (true)
		{
			if (txt.fontSize == 25)
			{
				add = true;
			}
			else if (txt.fontSize == 35)
			{
				add = false;
			}
			if (add)
			{
				time += Time.deltaTime;
			}
			else
			{
				time -= Time.deltaTime;
			}
			txt.fontSize = (int)Mathf.Lerp(25f, 35f, time / 0.5f);
			yield return 1;
		}
	}
}
