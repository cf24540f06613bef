using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void MainMenuShowsMoreGamesAndQuitsOnYes()
	{
		Play.NewPlayer("btnSignClose", "btnBack");
		Assert.Contains("GameManager.OpenDownload com.drift.speed.racing.vas", Program.Step("btnGame1"));
		Assert.Contains("GameManager.RateGame", Program.Step("btnRate"));
		Assert.Contains("GameManager.ShareOther", Program.Step("btnShare"));
		Assert.Contains("txtTitle: MORE", Program.Step("btnMore"));
		Assert.Contains("GameManager.OpenDownload com.road.racing.car.vas", Program.Step("btnRight"));
		Program.Step("btnClose");
		string quit = Program.Step("btnExit");
		Assert.Contains("txtTitle: QUIT", quit);
		Assert.Contains("btnNo", Program.Step("btnExit"));
		Assert.Contains("Application.Quit", Program.Step("btnYes"));
		Assert.Contains("txtCarName: Falcon", Play.Again("btnSignClose", "btnBack", "btnPlay"));
	}

	[Fact]
	public void CarSelectShowsTheNextCarLockedAndCallsTheSdk()
	{
		string screen = Play.NewPlayer("btnSignClose", "btnNextCar");
		Assert.Contains("txtCarName: Viper", screen);
		Assert.Contains("txtCarCoin: 8000", screen);
		Assert.Contains("btnNext(off)", screen);
		Assert.Contains("GameManager.ShowLeaderboardsRequested 1 1", Program.Step("btnRank"));
		Assert.Contains("GameManager.GetFreeCoint", Program.Step("btnGetFreeCoins"));
		Assert.Contains("txtCarName: Falcon", Program.Step("btnPreCar"));
	}

	[Fact]
	public void MapPromotesTheShownGameAndLoadsTheLevel()
	{
		string map = Play.NewPlayer("btnSignClose", "btnNext");
		Assert.Contains("btn0 btn1(off)", map);
		string package = map.Contains("txtTgName: Drift Speed Racing") ? "com.drift.speed.racing.vas" : "com.road.racing.car.vas";
		Assert.Contains("GameManager.OpenDownload " + package, Program.Step("btnGame3"));
		Assert.DoesNotContain("btnGame3", Program.Step("btnClose"));
		Assert.Contains("GameManager.RateGame", Program.Step("btnRate"));
		Assert.Contains("GameManager.ShareOther", Program.Step("btnShare"));
		Assert.Contains("scene: 1", Program.Step("btnPlay"));
	}

	[Fact]
	public void LevelHighlightStaysOnTheSelectedLevelsPage()
	{
		PlayerPrefs.DeleteAll();
		MapManager.Instance.currentMap.MaxLevel = 15;
		Play.Again("btnSignClose", "btnNext", "btnPreLevel", "btn2");
		Assert.Contains(Object.FindObjectsOfType<Image>(), image => image.name == "imgMapbg");
		Program.Step("btnNextLevel");
		Assert.DoesNotContain(Object.FindObjectsOfType<Image>(), image => image.name == "imgMapbg");
	}

	[Fact]
	public void SettingsChangeAndHoldInTheNextRun()
	{
		Play.NewPlayer("btnSignClose", "btnSet", "sliderMusic=0.5");
		Assert.Contains("txtSound: OFF", Program.Step("btnSound"));
		Program.Step("dropControl=2");
		Program.Step("btnClose");
		Assert.Equal(0.5f, SoundManager.Instance.musicAudioCSource.volume);
		string again = Play.Again("btnSignClose", "btnSet");
		Assert.Contains("txtSound: OFF", again);
		Assert.DoesNotContain("Sound: click", again);
		Assert.Equal(2, SetManager.Instance.ControlType);
	}

	[Fact]
	public void TipShowsThenHides()
	{
		Assert.Contains("txtMessage: NOT Enough Coins", Play.NewPlayer("btnSignClose", "btnPreCar", "btnBuyCar"));
		Assert.DoesNotContain("txtMessage", Program.Step("1"));
	}

	[Fact]
	public void SignInRewardIsDueOncePerDay()
	{
		Play.NewPlayer("btnSign0");
		Assert.DoesNotContain("btnSign1", Play.Again());
		PlayerManager.Instance.player.Year = 2000;
		Assert.Contains("txtPlayerCoins: 12000", Play.Again("btnSign1"));
		Assert.Equal(2, PlayerManager.Instance.player.SignDay);
	}
}
