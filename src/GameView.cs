/*
 * Runs the driving HUD. It caches the timer and checkpoint texts for other code to use and reports
 * presses and releases of the steering, Full and Brake buttons as ViewEvent messages with a down
 * flag. Taps on pause, camera, gear and similar buttons go through HandButton. A two-state gear
 * toggle switches between imgGear0 and imgGear1 and starts a gear change on the player's car.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameView : ViewMono
{
	public const string btnSteerLeft = "btnSteerLeft";

	public const string btnSteerRight = "btnSteerRight";

	public const string btnFullG = "btnFullG";

	public const string btnFullA1 = "btnFullA1";

	public const string btnFullA2 = "btnFullA2";

	public const string btnFullW = "btnFullW";

	public const string btnBrakeW = "btnBrakeW";

	public const string btnBrakeG = "btnBrakeG";

	public const string btnBrakeA1 = "btnBrakeA1";

	public const string btnBrakeA2 = "btnBrakeA2";

	public const string btnGear = "btnGear";

	public Scrollbar gearScrollbar;

	[HideInInspector]
	public Text txtMinute;

	[HideInInspector]
	public Text txtSecond;

	[HideInInspector]
	public Text txtMilliSecond;

	[HideInInspector]
	public Text txtCheckPoint;

	/// <summary>
	/// Gear toggle state, 0 or 1. It selects which imgGear image is visible and starts at 0.
	/// </summary>
	private int index;

	protected override void Awake()
	{
		base.Awake();
		gameObject.AddComponent<GameViewPresenter>();
		txtMinute = TextDict["txtMinute"];
		txtSecond = TextDict["txtSecond"];
		txtMilliSecond = TextDict["txtMilliSecond"];
		txtCheckPoint = TextDict["txtCheckPoint"];
	}

	private void Start()
	{
		ImgDict["imgGear0"].gameObject.SetActive(false);
		ImgDict["imgGear1"].gameObject.SetActive(false);
		ImgDict["imgGear" + index].gameObject.SetActive(true);
	}

	/// <summary>
	/// Each button gets an EventTriggerListener, so buttons that are held report both press and
	/// release through OnDown and OnUp, in addition to normal click handling.
	/// </summary>
	protected override void InitPanel()
	{
		base.InitPanel();
		foreach (Button button in ButtonDict.Values)
		{
			EventTriggerListener eventTriggerListener = button.gameObject.AddComponent<EventTriggerListener>();
			eventTriggerListener.onDown = OnDown;
			eventTriggerListener.onUp = OnUp;
		}
	}

	/// <summary>
	/// Several buttons share one event, so the presenter sees only Full or Brake, with true on
	/// press and false on release.
	/// </summary>
	private void HandPress(GameObject go, bool down)
	{
		switch (go.name)
		{
		case "btnSteerLeft":
			OnSendMessage(ViewEvent.Left, down);
			break;
		case "btnSteerRight":
			OnSendMessage(ViewEvent.Right, down);
			break;
		case "btnFullG":
			OnSendMessage(ViewEvent.Full, down);
			break;
		case "btnFullA1":
			OnSendMessage(ViewEvent.Full, down);
			break;
		case "btnFullW":
			OnSendMessage(ViewEvent.Full, down);
			break;
		case "btnBrakeW":
			OnSendMessage(ViewEvent.Brake, down);
			break;
		case "btnBrakeG":
			OnSendMessage(ViewEvent.Brake, down);
			break;
		case "btnBrakeA1":
			OnSendMessage(ViewEvent.Brake, down);
			break;
		case "btnControl":
			OnSendMessage(ViewEvent.ControlChange, down);
			break;
		}
	}

	private void OnUp(GameObject go)
	{
		HandPress(go, false);
	}

	private void OnDown(GameObject go)
	{
		HandPress(go, true);
	}

	protected override bool HandButton(GameObject btn)
	{
		if (base.HandButton(btn))
		{
			return true;
		}
		switch (btn.name)
		{
		case "btnPause":
			OnSendMessage(ViewEvent.Pause, null);
			break;
		case "btnGearUp":
			OnSendMessage(ViewEvent.Gear, true);
			break;
		case "btnGearDown":
			OnSendMessage(ViewEvent.Gear, false);
			break;
		case "btnCamera":
			OnSendMessage(ViewEvent.CameraChange, null);
			break;
		case "btnRes":
			OnSendMessage(ViewEvent.PositionChange, null);
			break;
		case "btnGear":
			OnBtnGear();
			break;
		}
		return true;
	}

	/// <summary>
	/// Flips index between 0 and 1 and starts the car's ChangingGear coroutine by name: with -1
	/// when moving to 1 and with 0 when moving back. The images then follow index.
	/// </summary>
	private void OnBtnGear()
	{
		if (index == 0)
		{
			index = 1;
			GameMgr.Instance.playerCarControll.StartCoroutine("ChangingGear", -1);
		}
		else if (index == 1)
		{
			index = 0;
			GameMgr.Instance.playerCarControll.StartCoroutine("ChangingGear", 0);
		}
		ImgDict["imgGear0"].gameObject.SetActive(false);
		ImgDict["imgGear1"].gameObject.SetActive(false);
		ImgDict["imgGear" + index].gameObject.SetActive(true);
	}
}
