using UnityEngine;
using Xunit;

public class ProgressTests
{
	[Fact]
	public void BoughtCarHoldsInTheNextRun()
	{
		Play.NewPlayer("btnSignClose", "btnNextCar", "btnBuyCar");
		string again = Play.Again("btnSignClose");
		Assert.Contains("txtCarName: Viper", again);
		Assert.Contains("txtPlayerCoins: 2000", again);
		Assert.Contains("btnNext ", again);
	}

	[Fact]
	public void CarTheCoinsDoNotCoverStaysLocked()
	{
		Play.NewPlayer("btnSignClose", "btnNextCar", "btnNextCar", "btnBuyCar");
		Assert.True(CarManager.Instance.currentCar.Locked);
		Assert.Equal(10000, PlayerManager.Instance.player.Coins);
	}

	[Fact]
	public void CarListWrapsAround()
	{
		PlayerPrefs.DeleteAll();
		Assert.Equal("Phantom", CarManager.Instance.GetPreCar().name);
		Assert.Equal("Falcon", CarManager.Instance.GetNextCar().name);
	}
}
