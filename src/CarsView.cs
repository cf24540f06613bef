/*
 * Drives the car-selection screen. It shows the chosen car model under CarPos, fills in the car's
 * name, price and stat bars, and turns named button clicks into ViewEvent messages for the
 * CarsViewPresenter that Awake attaches. Start caches the rest positions of several UI elements,
 * and the slide animations in Lock, UpdateInfo and ShowPanel move those elements back to them.
 * Switching cars slides the old and new models between Pos1, CarPos and Pos2, and moveOK blocks
 * further switching until the slide ends. A seven-day sign-in panel shares the car area and counts
 * down to the next claim once per second through h, m and s.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CarsView : ViewMono
{
	public const string btnNextCar = "btnNextCar";

	public const string btnPreCar = "btnPreCar";

	public const string btnBuyCar = "btnBuyCar";

	public const string btnShare = "btnShare";

	public const string btnRank = "btnRank";

	public const string btnLevel = "btnLevel";

	public const string btnSet = "btnSet";

	public const string btnTG = "btnTG";

	public const string btnRate = "btnRate";

	[SerializeField]
	private Transform CarPos;

	public Bonus bonus;

	[HideInInspector]
	public GameObject CurrCarObj;

	public Sprite[] carLevel;

	public Sprite coin;

	public Sprite dia;

	[SerializeField]
	private RectTransform objLock;

	[SerializeField]
	private Transform Pos1;

	[SerializeField]
	private Transform Pos2;

	private string txtPlayerCoins = "txtPlayerCoins";

	private string txtTickets = "txtTickets";

	private string txtCarCoin = "txtCarCoin";

	private string txtCarName = "txtCarName";

	private string txtMaxSpeed = "txtMaxSpeed";

	private string txtAcc = "txtAcc";

	private string txtBrake = "txtBrake";

	private string txtMaxFuel = "txtMaxFuel";

	private string imgSpeed = "imgSpeed";

	private string imgBrake = "imgBrake";

	private string imgFuel = "imgFuel";

	private string imgAcc = "imgAcc";

	private string imgBonus = "imgBonus";

	private string Max = "Max";

	private string imgCarInfo = "imgCarInfo";

	private string imgLevel = "imgLevel";

	/// <summary>
	/// Cleared when a car slide starts and set again when it ends; next and previous clicks are
	/// ignored while it is false.
	/// </summary>
	private bool moveOK = true;

	private Vector3 btnBuyCarPos;

	private RectTransform btnBuyCarRct;

	[HideInInspector]
	public RectTransform imgCarInfoRct;

	[HideInInspector]
	public Vector3 imgCarInfoToUpPos;

	[HideInInspector]
	public Vector3 imgCarInfoPos;

	private RectTransform btnNextRct;

	private Vector3 btnNextPos;

	private RectTransform imgLevelRct;

	private Vector3 imgLevelPos;

	private RectTransform txtCarNameRct;

	private Vector3 txtCarNamePos;

	private DateTime now;

	/// <summary>
	/// h, m and s hold the countdown to the next sign-in; CalculateTime sets them and
	/// UpdateSignTime ticks them down.
	/// </summary>
	private int h;

	private int m;

	private int s;

	private int dayNum;

	protected override void Awake()
	{
		base.Awake();
		gameObject.AddComponent<CarsViewPresenter>();
	}

	private void Start()
	{
		// Rest positions are cached once here, and the slide animations elsewhere return elements
		// to these values.
		btnBuyCarRct = ButtonDict[btnBuyCar].GetComponent<RectTransform>();
		btnBuyCarPos = btnBuyCarRct.localPosition;
		imgCarInfoRct = ImgDict[imgCarInfo].GetComponent<RectTransform>();
		imgCarInfoToUpPos = ImgDict["imgCarInfoToPos"].GetComponent<RectTransform>().localPosition;
		imgCarInfoPos = imgCarInfoRct.localPosition;
		imgLevelRct = ImgDict[imgLevel].GetComponent<RectTransform>();
		imgLevelPos = imgLevelRct.localPosition;
		txtCarNameRct = TextDict[txtCarName].GetComponent<RectTransform>();
		txtCarNamePos = txtCarNameRct.localPosition;
		btnNextRct = ButtonDict["btnNext"].GetComponent<RectTransform>();
		btnNextPos = btnNextRct.localPosition;
	}

	/// <summary>
	/// Write-only and always makes the next button visible. True disables that button, shows the
	/// lock overlay and slides the buy button up from 200 units below its rest spot over 0.3
	/// seconds; false only hides the overlay.
	/// </summary>
	public bool Lock
	{
		set
		{
			ButtonDict["btnNext"].gameObject.SetActive(true);
			ButtonDict["btnNext"].interactable = !value;
			if (value)
			{
				btnBuyCarRct.localPosition = new Vector3(btnBuyCarPos.x, btnBuyCarPos.y - 200f, btnBuyCarPos.z);
				UIAnimation.Instance.TransfromPosition(btnBuyCarRct, btnBuyCarRct.localPosition, btnBuyCarPos, 0.3f, 0f);
				objLock.gameObject.SetActive(true);
			}
			else
			{
				objLock.gameObject.SetActive(false);
			}
		}
	}

	protected override bool HandButton(GameObject btn)
	{
		// Clicks the base class handles stop there; all other clicks report true, whether or not
		// they match a case.
		if (base.HandButton(btn))
		{
			return true;
		}
		switch (btn.name)
		{
		case "btnBack":
			if (ImgDict[imgBonus].gameObject.activeSelf)
			{
				ImgDict[imgBonus].gameObject.SetActive(false);
				CarPos.gameObject.SetActive(true);
				ButtonDict["btnNext"].gameObject.SetActive(true);
			}
			else
			{
				OnSendMessage(ViewEvent.Back, null);
			}
			break;
		case "btnNext":
			OnSendMessage(ViewEvent.Next, null);
			break;
		case "btnNextCar":
			if (moveOK)
			{
				OnSendMessage(ViewEvent.NextCar, null);
			}
			break;
		case "btnPreCar":
			if (moveOK)
			{
				OnSendMessage(ViewEvent.PreCar, null);
			}
			break;
		case "btnBuyCar":
			OnSendMessage(ViewEvent.BuyCar, null);
			break;
		case "btnGetFreeCoins":
			OnSendMessage(ViewEvent.FreeCoins, null);
			break;
		case "btnRate":
			OnSendMessage(ViewEvent.Rate, null);
			break;
		case "btnShare":
			OnSendMessage(ViewEvent.Share, null);
			break;
		case "btnRank":
			OnSendMessage(ViewEvent.Rank, null);
			break;
		case "btnLevel":
			OnSendMessage(ViewEvent.Achievement, null);
			break;
		case "btnSet":
			OnSendMessage(ViewEvent.Set, null);
			break;
		case "btnGame1":
			OnSendMessage(ViewEvent.Game1, null);
			break;
		case "btnGame2":
			OnSendMessage(ViewEvent.Game2, null);
			break;
		case "btnSign0":
			OnSendMessage(ViewEvent.Sign, 0);
			OnBtnSign();
			break;
		case "btnSign1":
			OnBtnSign();
			OnSendMessage(ViewEvent.Sign, 1);
			break;
		case "btnSign2":
			OnBtnSign();
			OnSendMessage(ViewEvent.Sign, 2);
			break;
		case "btnSign3":
			OnBtnSign();
			OnSendMessage(ViewEvent.Sign, 3);
			break;
		case "btnSign4":
			OnBtnSign();
			OnSendMessage(ViewEvent.Sign, 4);
			break;
		case "btnSign5":
			OnBtnSign();
			OnSendMessage(ViewEvent.Sign, 5);
			break;
		case "btnSign6":
			OnBtnSign();
			OnSendMessage(ViewEvent.Sign, 6);
			break;
		case "btnSignClose":
			OnBtnSign();
			break;
		}
		return true;
	}

	public void UpdatePlayerCoin(int coin)
	{
		TextDict[txtPlayerCoins].text = coin.ToString();
	}

	/// <summary>
	/// Replaces the shown car at once. The old model is destroyed, and prefab id is cloned as a
	/// kinematic body and placed at CarPos's origin at unit scale.
	/// </summary>
	public void ShowCar(int id)
	{
		DestroyCar();
		CurrCarObj = Instantiate(GameContext.gameContext.prefabs[id].gameObject);
		CurrCarObj.GetComponent<Rigidbody>().isKinematic = true;
		CurrCarObj.transform.SetParent(CarPos, false);
		CurrCarObj.transform.localScale = Vector3.one;
		CurrCarObj.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// CurrCarObj must already hold a car. The new car starts at Pos2 when going forward or at Pos1
	/// when going back, and the current car slides out the other way over 0.3 seconds. The new
	/// object is returned right away, but CurrCarObj changes only when the slide ends.
	/// </summary>
	public GameObject ShowCar(int id, bool NextCar)
	{
		moveOK = false;
		GameObject newCar = Instantiate(GameContext.gameContext.prefabs[id].gameObject);
		newCar.GetComponent<Rigidbody>().isKinematic = true;
		if (NextCar)
		{
			newCar.transform.position = Pos2.position;
			newCar.transform.rotation = Pos2.rotation;
			newCar.transform.parent = Pos2;
			newCar.transform.localScale = Vector3.one;
			StartCoroutine(TransfromPos(CurrCarObj.transform, CarPos.position, Pos1.position, 0.3f, true, false));
			StartCoroutine(TransfromPos(newCar.transform, Pos2.position, CarPos.position, 0.3f, false, true));
		}
		else
		{
			newCar.transform.position = Pos1.position;
			newCar.transform.rotation = Pos1.rotation;
			newCar.transform.parent = Pos1;
			newCar.transform.localScale = Vector3.one;
			StartCoroutine(TransfromPos(CurrCarObj.transform, CarPos.position, Pos2.position, 0.3f, true, false));
			StartCoroutine(TransfromPos(newCar.transform, Pos1.position, CarPos.position, 0.3f, false, true));
		}
		return newCar;
	}

	/// <summary>
	/// The first step waits a frame. Vector3.Lerp clamps t at 1, so a timer that passes time still
	/// lands exactly on the destination.
	/// </summary>
	private IEnumerator TransfromPos(Transform obj, Vector3 from, Vector3 to, float time, bool hide, bool setParent)
	{
		float timer = 0f;
		while (timer < time)
		{
			yield return 1;
			timer += Time.deltaTime;
			obj.position = Vector3.Lerp(from, to, timer / time);
		}
		// Destroys whatever CurrCarObj holds at this point, not obj.
		if (hide)
		{
			Destroy(CurrCarObj);
		}
		if (setParent)
		{
			CurrCarObj = obj.gameObject;
			CurrCarObj.transform.parent = CarPos;
			moveOK = true;
		}
	}

	public void ActiveDown()
	{
		if (!CarPos.gameObject.activeSelf)
		{
			CarPos.gameObject.SetActive(true);
		}
	}

	public void DisActiveDown()
	{
		if (CarPos.gameObject.activeSelf)
		{
			CarPos.gameObject.SetActive(false);
		}
	}

	public void UpdateInfo(Car car)
	{
		imgLevelRct.localPosition = new Vector3(imgLevelPos.x - Screen.width, imgLevelPos.y, imgLevelPos.z);
		txtCarNameRct.localPosition = new Vector3(txtCarNamePos.x + Screen.width, txtCarNamePos.y, txtCarNamePos.z);
		TextDict[txtCarName].text = car.name;
		TextDict[txtCarCoin].text = car.price.ToString();
		UIAnimation.Instance.TransfromPosition(imgLevelRct, imgLevelRct.localPosition, imgLevelPos, 0.3f, 0f);
		UIAnimation.Instance.TransfromPosition(txtCarNameRct, txtCarNameRct.localPosition, txtCarNamePos, 0.3f, 0f);
		UpdateTextCarInfo(car);
		// Each bar is the stat divided by a fixed divisor, and fillAmount is clamped to 0..1. A
		// CurrentMaxSpeed of 150 fills half the speed bar; 450 fills it completely.
		ImgDict[imgSpeed].fillAmount = car.CurrentMaxSpeed / 300f;
		ImgDict[imgBrake].fillAmount = car.CurrentBrake / 5000f;
		ImgDict[imgFuel].fillAmount = car.CurrentFuel / 30f;
		ImgDict[imgAcc].fillAmount = car.CurrentAcc / 8000f;
		ImgDict[imgCarInfo].gameObject.SetActive(true);
		Lock = car.Locked;
	}

	public void UpdateTextCarInfo(Car car)
	{
		TextDict[txtMaxSpeed].text = car.CurrentMaxSpeed.ToString();
		TextDict[txtMaxFuel].text = car.CurrentFuel.ToString();
		TextDict[txtBrake].text = car.CurrentBrake.ToString();
		TextDict[txtAcc].text = car.CurrentAcc.ToString();
	}

	public void DestroyCar()
	{
		if (null != CurrCarObj)
		{
			Destroy(CurrCarObj);
			CurrCarObj = null;
		}
	}

	/// <summary>
	/// The next button slides in from 100 units to the right. The info panel moves from 100 units
	/// left to 50 units right of its rest spot, then a second tween, given 0.3 as its last
	/// argument, returns it to rest.
	/// </summary>
	public override void ShowPanel()
	{
		base.ShowPanel();
		ActiveDown();
		ImgDict[imgBonus].gameObject.SetActive(false);
		ImgDict["imgSign"].gameObject.SetActive(false);
		Vector3 endVal = new Vector3(btnNextPos.x + 100f, btnNextPos.y, btnNextPos.z);
		UIAnimation.Instance.TransfromPosition(btnNextRct, endVal, btnNextPos, 0.2f, 0f);
		Vector3 to = new Vector3(imgCarInfoPos.x - 100f, imgCarInfoPos.y, imgCarInfoPos.z);
		Vector3 from = new Vector3(imgCarInfoPos.x + 50f, imgCarInfoPos.y, imgCarInfoPos.z);
		UIAnimation.Instance.TransfromPosition(imgCarInfoRct, to, from, 0.2f, 0f);
		UIAnimation.Instance.TransfromPosition(imgCarInfoRct, from, imgCarInfoPos, 0.2f, 0.3f);
	}

	public override void HidePanel()
	{
		DestroyCar();
		DisActiveDown();
		base.HidePanel();
	}

	/// <summary>
	/// StopCoroutine with a string stops only coroutines started by that name, and
	/// StartUpdateSignTime starts it with the same string.
	/// </summary>
	public void OnBtnSign()
	{
		CarPos.gameObject.SetActive(true);
		ImgDict["imgSign"].gameObject.SetActive(false);
		StopCoroutine("UpdateSignTime");
	}

	public void StartUpdateSignTime()
	{
		StartCoroutine("UpdateSignTime");
	}

	/// <summary>
	/// num is the count of days already claimed. Claimed days show their claimed image and the
	/// others show countdown text: for num 2, days 0 and 1 show images and days 2 to 6 show text.
	/// Day 0's button appears only when num is 0.
	/// </summary>
	public void ShowSign(int num, bool b, DateTime last)
	{
		CarPos.gameObject.SetActive(false);
		ImgDict["imgSign"].gameObject.SetActive(true);
		for (int i = 0; i < 7; i++)
		{
			ButtonDict["btnSign" + i].gameObject.SetActive(false);
			TextDict["txtSign" + i].gameObject.SetActive(false);
			if (i < num)
			{
				ImgDict["imgGetSign" + i].gameObject.SetActive(true);
			}
			else
			{
				TextDict["txtSign" + i].gameObject.SetActive(true);
			}
		}
		if (num == 0)
		{
			ButtonDict["btnSign" + 0].gameObject.SetActive(true);
		}
		CalculateTime(last, num);
	}

	/// <summary>
	/// Returns at once when num is above 6. When a full day has passed since last, today's button
	/// replaces its text and h, m and s are left unchanged. Otherwise it counts to last's clock
	/// time: last 10:05:00 and now 15:20:00 give h = 24 - 15 + 10 = 19, then m = 60 - 20 + 5 = 45,
	/// which borrows an hour so h becomes 18, and s is 0.
	/// </summary>
	public void CalculateTime(DateTime last, int num)
	{
		if (num > 6)
		{
			return;
		}
		dayNum = num;
		now = DateTime.Now;
		if ((now - last).Days >= 1)
		{
			ButtonDict["btnSign" + num].gameObject.SetActive(true);
			TextDict["txtSign" + num].gameObject.SetActive(false);
		}
		else
		{
			if (now.Hour > last.Hour)
			{
				h = 24 - now.Hour + last.Hour;
			}
			else if (now.Hour < last.Hour)
			{
				h = last.Hour - now.Hour;
			}
			else
			{
				h = 24;
			}
			if (now.Minute > last.Minute)
			{
				m = 60 - now.Minute + last.Minute;
				h--;
			}
			else
			{
				m = last.Minute - now.Minute;
			}
			if (now.Second > last.Second)
			{
				s = 60 - now.Second + last.Second;
				m--;
				if (m < 0)
				{
					m = 59;
					h--;
				}
			}
			else
			{
				s = last.Second - now.Second;
			}
		}
	}

	/// <summary>
	/// Runs until OnBtnSign stops it. Each second it writes the countdown for every day from dayNum
	/// on, adding 24 hours per day ahead. With h 18, m 45 and s 0, day dayNum+1 reads 42:45:00. It
	/// then ticks s down, borrowing from m and h.
	/// </summary>
	public IEnumerator UpdateSignTime()
	{
		while (true)
		{
			for (int i = dayNum; i < 7; i++)
			{
				TextDict["txtSign" + i].text = (24 * (i - dayNum) + h).ToString("00") + ":" + m.ToString("00") + ":" + s.ToString("00");
			}
			s--;
			if (s < 0)
			{
				s = 59;
				m--;
				if (m < 0)
				{
					m = 59;
					h--;
					// Once the hours drop below zero and dayNum is under 4, today's button appears
					// and the texts up to today are hidden.
					if (h < 0 && dayNum < 4)
					{
						ButtonDict["btnSign" + dayNum].gameObject.SetActive(true);
						for (int j = 0; j <= dayNum; j++)
						{
							TextDict["txtSign" + j].gameObject.SetActive(false);
						}
					}
				}
			}
			yield return new WaitForSeconds(1f);
		}
	}

	private void ShowBonus(bool isShow)
	{
		if (isShow)
		{
			CarPos.gameObject.SetActive(false);
			ImgDict[imgBonus].gameObject.SetActive(true);
		}
		else
		{
			CarPos.gameObject.SetActive(true);
			ImgDict[imgBonus].gameObject.SetActive(false);
		}
	}
}
