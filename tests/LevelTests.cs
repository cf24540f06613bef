using Xunit;

public class LevelTests
{
	private static CarController Car
	{
		get { return GameMgr.Instance.playerCarControll; }
	}

	[Fact]
	public void GasDrivesThroughTheCheckpointsToVictory()
	{
		string over = Play.ToLevel("btnFullA1+", "10");
		Assert.Contains("txtTitle: Victory", over);
		Assert.Contains("txtCoins: 500", over);
		Assert.Equal(2, MapManager.Instance.currentMap.MaxLevel);
		Assert.Contains("btn0 btn1 btn2(off)", Play.Again("btnSignClose", "btnNext"));
	}

	[Fact]
	public void WaitingPastTheTimeLimitIsDefeat()
	{
		string over = Play.ToLevel("btnFullA1+", "btnFullA1-", "btnBrakeA1+", "60");
		Assert.Contains("txtTitle: Defeated", over);
		Assert.Equal(1, MapManager.Instance.currentMap.MaxLevel);
	}

	[Fact]
	public void BrakeAndSteeringDriveTheCar()
	{
		Play.ToLevel("btnFullA1+", "btnSteerRight+");
		Assert.True(Car.transform.eulerAngles.y > 30f);
		float speed = Car.CurrentSpeed;
		Program.Step("btnBrakeA1+");
		Assert.True(Car.CurrentSpeed < speed - 30f);
	}

	[Fact]
	public void GearButtonsAndLeverShift()
	{
		Play.ToLevel("btnGear", "btnFullA1+");
		Assert.Equal(-1, Car.currentGear);
		Assert.True(Car.transform.position.z < -5f);
		Program.Step("btnGear");
		Program.Step("btnGearUp");
		Assert.Equal(1, Car.currentGear);
		Program.Step("btnGearDown");
		Assert.Equal(0, Car.currentGear);
		Program.Step("scrollbarGear=1");
		Assert.Equal(-1, Car.currentGear);
	}

	[Fact]
	public void CameraControlsAndResetFollowTheButtons()
	{
		string hud = Play.ToLevel("btnCamera", "btnControl");
		Assert.Contains("CameraHood", hud);
		Assert.Contains("btnFullG", hud);
		Assert.DoesNotContain("btnFullA1", hud);
		Program.Step("btnRes");
		Assert.Equal(2f, Car.transform.position.y);
	}

	[Fact]
	public void PauseStopsTheRaceUntilResumeAndRestartsOrLeaves()
	{
		string pause = Play.ToLevel("btnFullA1+", "btnPause");
		float z = Car.transform.position.z;
		Assert.Contains("btnResume", Program.Step("2"));
		Assert.Equal(z, Car.transform.position.z);
		Program.Step("btnResume");
		Assert.True(Car.transform.position.z > z);
		Program.Step("btnPause");
		Assert.Contains("txtCheckPoint: 0/3", Program.Step("btnRestart"));
		Program.Step("btnPause");
		Assert.Contains("scene: Garage", Program.Step("btnMenu"));
	}

	[Fact]
	public void OverScreenRatesRestartsAndGoesOn()
	{
		string over = Play.ToLevel("btnFullA1+", "10");
		Assert.Contains("btnRate2", over);
		Assert.Contains("GameManager.RateGame", Program.Step("btnRate2"));
		Assert.DoesNotContain("btnRate2", Program.Step("btnClose"));
		Assert.Contains("txtCheckPoint: 0/3", Program.Step("btnNext"));
		Program.Step("btnFullA1+");
		Program.Step("10");
		Assert.Contains("txtCheckPoint: 0/3", Program.Step("btnRestart"));
		Program.Step("btnFullA1+");
		Program.Step("10");
		Assert.Contains("scene: Garage", Program.Step("btnMenu"));
		Assert.Equal(3, MapManager.Instance.currentMap.MaxLevel);
	}
}
