/*
 * Runs the level-select screen for a map. While the screen is open the car container is hidden and
 * the level panel slides in. Levels are listed ten per page, and slots at or beyond MaxLevel are
 * locked. A level click computes a one-based level number and sends it as SelectedLevel, and a
 * highlight marks that level whenever its page is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MapView : ViewMono
{
	public const string btnBack = "btnBack";

	public const string btnGetFree = "btnGetFree";

	public const string btnGetFreeCoins = "btnGetFreeCoins";

	public const string btnPlay = "btnPlay";

	public const string btnUnLockedClub = "btnUnLockedClub";

	public const string btnProfessional = "btnProfessional";

	public const string btnUnLockedProfe = "btnUnLockedProfe";

	public const string btnUnLockedClassic = "btnUnLockedClassic";

	public GameObject carContatiner;

	public GameObject Load;

	private string txtBestTime = "txtBestTime";

	private string imgSelectGameLevel = "imgSelectGameLevel";

	private string imgMap = "imgMap";

	[HideInInspector]
	public Text txtPlayerCoins;

	private List<GameObject> mapList = new List<GameObject>();

	private RectTransform imgSelectGameLevelRct;

	private Vector3 imgSelectGameLevelPos;

	/// <summary>
	/// Zero-based page index; page p lists levels p*10+1 to p*10+10.
	/// </summary>
	private int page;

	private int maxLevel;

	private int currentLevel;

	protected override void Awake()
	{
		base.Awake();
		txtPlayerCoins = TextDict["txtPlayerCoins"];
		gameObject.AddComponent<MapViewPresenter>();
	}

	public override void ShowPanel()
	{
		base.ShowPanel();
		carContatiner.SetActive(false);
	}

	public override void HidePanel()
	{
		base.HidePanel();
		carContatiner.SetActive(true);
	}

	private void Start()
	{
		imgSelectGameLevelRct = ImgDict[imgSelectGameLevel].GetComponent<RectTransform>();
		imgSelectGameLevelPos = imgSelectGameLevelRct.localPosition;
	}

	/// <summary>
	/// The base handler is not consulted here, and every click reports true.
	/// </summary>
	protected override bool HandButton(GameObject btn)
	{
		switch (btn.name)
		{
		case "btnPlay":
			OnSendMessage(ViewEvent.LoadScene, null);
			break;
		case "btnBack":
			OnSendMessage(ViewEvent.Back, true);
			break;
		case "btnShare":
			OnSendMessage(ViewEvent.Share, null);
			break;
		case "btnRate":
			OnSendMessage(ViewEvent.Rate, null);
			break;
		case "btn0":
			OnBtnLevelClick(0);
			break;
		case "btn1":
			OnBtnLevelClick(1);
			break;
		case "btn2":
			OnBtnLevelClick(2);
			break;
		case "btn3":
			OnBtnLevelClick(3);
			break;
		case "btn4":
			OnBtnLevelClick(4);
			break;
		case "btn5":
			OnBtnLevelClick(5);
			break;
		case "btn6":
			OnBtnLevelClick(6);
			break;
		case "btn7":
			OnBtnLevelClick(7);
			break;
		case "btn8":
			OnBtnLevelClick(8);
			break;
		case "btn9":
			OnBtnLevelClick(9);
			break;
		case "btnNextLevel":
			page++;
			UpdateLevel();
			break;
		case "btnPreLevel":
			page--;
			if (page < 0)
			{
				page = 0;
			}
			UpdateLevel();
			break;
		}
		return true;
	}

	public void ShowSelectGameLevel(Map currentMap)
	{
		maxLevel = currentMap.MaxLevel;
		currentLevel = currentMap.CurrentLevel;
		Vector3 fromLocation = new Vector3(imgSelectGameLevelPos.x + Screen.width, imgSelectGameLevelPos.y, imgSelectGameLevelPos.z);
		UIAnimation.Instance.TransfromPosition(imgSelectGameLevelRct, fromLocation, imgSelectGameLevelPos, 0.3f, 0f, false);
		// Opens on the page holding the highest unlocked level: MaxLevel 13 gives (13 - 1) / 10 =
		// page 1, and MaxLevel 10 gives page 0.
		page = (currentMap.MaxLevel - 1) / 10;
		UpdateLevel();
	}

	private void UpdateLevel()
	{
		for (int i = 0; i < 10; i++)
		{
			TextDict[TXT + i].text = (page * 10 + 1 + i).ToString();
		}
		for (int j = 0; j < 10; j++)
		{
			// On page 1 with maxLevel 13, slots 0 to 2 (levels 11 to 13) stay open, and slots 3 to
			// 9 are locked and cannot be clicked.
			ImgDict["imglocked" + j].gameObject.SetActive(page * 10 + j >= maxLevel);
			ButtonDict[BTN + j].interactable = page * 10 + j < maxLevel;
		}
		SetMapBG();
	}

	private void OnBtnLevelClick(int index)
	{
		// For example, slot 4 on page 1 selects level 15.
		currentLevel = page * 10 + 1 + index;
		OnSendMessage(ViewEvent.SelectedLevel, currentLevel);
		SetMapBG();
	}

	/// <summary>
	/// The highlight shows only while the selected level's page is on screen. Its slot is the level
	/// modulo 10, with 0 meaning the tenth slot, so level 20 sits on page 1 over the last button.
	/// </summary>
	public void SetMapBG()
	{
		int selectedPage = (currentLevel - 1) / 10;
		if (selectedPage != page)
		{
			ImgDict["imgMapbg"].gameObject.SetActive(false);
			return;
		}
		int place = currentLevel % 10;
		if (place == 0)
		{
			place = 10;
		}
		ImgDict["imgMapbg"].gameObject.SetActive(true);
		ImgDict["imgMapbg"].transform.position = ButtonDict[BTN + (place - 1)].transform.position;
	}
}
