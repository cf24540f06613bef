/*
 * Drives the car-selection screen. When shown, it sets the game state, displays the current car
 * and coin total, and switches the background music to BGM0 if another clip is loaded. It also
 * opens the daily sign-in panel while GameMgr's isShowSign flag is still false. Button events from
 * CarsView arrive in Execute, which routes them to car browsing, purchase, sign-in rewards, other
 * panels or GameManager services. Purchases and sign-in awards change the player's coins and then
 * refresh the coin display. Sign-in also writes the current time into the player record, which
 * CheckTime later compares against.
 */
using System;
using UnityEngine;

public class CarsViewPresenter : ViewPresenterMono<CarsViewPresenter, CarsView> {

	public int carid;

	public override void ShowPanel()
	{
		base.ShowPanel();
	    GameMgr.Instance.GameState = GameState.CARSSELECT;
		ShowCurrCar();
		UpdateCoin();
		
		// Comparing the loaded clip's name means PlayBGM is not called again while BGM0 is already
		// the current music clip.
		if (SoundManager.Instance != null && SoundManager.Instance.musicAudioCSource.clip.name != "BGM0")
		{
			SoundManager.Instance.PlayBGM("BGM0");
		}
		GameMgr.Instance.menuBack = true;
		// ShowSign sets isShowSign to true, so the sign panel opens only on the first ShowPanel
		// for as long as nothing clears that flag.
		if (!GameMgr.Instance.isShowSign)
		{
			ShowSign();
		}
	}

	protected override void Execute(ViewEvent ve, object o)
	{
		switch (ve)
		{
		    case ViewEvent.Back:
		        HidePanel();
				
				ViewPresenterMono<MenuViewPresenter, MenuView>.Instance.ShowPanel();
				SoundManager.Instance.PlayAudio("click");
		        break;

		    case ViewEvent.Next:
		        ViewPresenterMono<MapViewPresenter, MapView>.Instance.ShowSelectGameLevel();
				SoundManager.Instance.PlayAudio("TapOK");
				ViewPresenterMono<PopularizeViewPresenter, PopularizeView>.Instance.ShowPanel();
		        break;

		    case ViewEvent.PreCar:
				ShowPreCar();
				SoundManager.Instance.PlayAudio("TapLightly");
		        break;

		    case ViewEvent.NextCar:
				ShowNextCar();
				SoundManager.Instance.PlayAudio("TapLightly");
		        break;

		    case ViewEvent.BuyCar:
				BuyCar();
		        break;

		    case ViewEvent.FreeCoins:
				// FreeCoins stores AdGetType.Coins in GameMgr.gt before calling GetFreeCoint;
				// FreeTickets calls the same method without setting gt, so it runs with whatever
				// value gt last held.
				GameMgr.gt = AdGetType.Coins;
				GameManager.GetFreeCoint();
			break;
		case ViewEvent.FreeTickets:
				GameManager.GetFreeCoint();
				
			break;
		case ViewEvent.Rate:
					GameManager.RateGame();
				break;
		case ViewEvent.Share:
					GameManager.ShareOther();
				break;
		case ViewEvent.Rank:
					GameManager.ShowLeaderboardsRequested(MapManager.Instance.currentMap.MaxLevel, 1);
				break;
		case ViewEvent.Achievement:
			GameManager.ShowAchievementsRequested(MapManager.Instance.currentMap.MaxLevel);
			break;
		case ViewEvent.Set:
			
				ViewPresenterMono<SetViewPresenter, SetView>.Instance.ShowSeting();
				SoundManager.Instance.PlayAudio("click");
				break;
			case ViewEvent.Game2:
					GameManager.OpenDownload("com.road.racing.car.vas");
				break;
		case ViewEvent.Game1:
			GameManager.OpenDownload("com.drift.speed.racing.vas");
			break;
		case ViewEvent.Sign:
			// The Sign event must carry the reward day as a boxed int; any other payload makes
			// this unboxing cast throw InvalidCastException.
			int day = (int) o;
		
		GetSignAward(day);
			SoundManager.Instance.PlayAudio("click");
			break;
	}
	}

	public void ShowCurrCar()
	{
		ShowCar(CarManager.Instance.currentCar.id, CarManager.Instance.currentCar);
	}

	private void ShowNextCar()
	{
		// C# evaluates arguments left to right, so currentCar is read after GetNextCar has run,
		// and UpdateInfo shows currentCar as it stands after that call.
		ShowCar(CarManager.Instance.GetNextCar().id, CarManager.Instance.currentCar, true);
	}

	private void ShowPreCar()
	{
		ShowCar(CarManager.Instance.GetPreCar().id, CarManager.Instance.currentCar, false);
	}

	private void ShowCar(int id, Car carInfo)
	{
		ViewComponent.ShowCar(id);
		ViewComponent.UpdateInfo(carInfo);
	    
	}

	private void ShowCar(int id, Car carInfo, bool next)
	{
		// The bool goes to the view unchanged: true from ShowNextCar, false from ShowPreCar.
		ViewComponent.ShowCar(id, next);
		ViewComponent.UpdateInfo(carInfo);
	}

	public void UpdateCoin()
	{
		ViewComponent.UpdatePlayerCoin(PlayerManager.Instance.player.Coins);
	}

	private void UpdateCurrLock()
	{
		ViewComponent.Lock = CarManager.Instance.currentCar.Locked;
	}

	private void BuyCar()
	{
		// For coin-priced cars the price is checked against the balance first, and a short balance
		// shows a tip and returns with the car still locked. Example: 3000 coins and a price of
		// 2500 leave 500 and unlock the car, while 2000 coins stop here.
		if (CarManager.Instance.currentCar.CoinsOrDia)
		{
			if (PlayerManager.Instance.player.Coins < CarManager.Instance.currentCar.price)
			{
				
				ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("NOT Enough Coins");
				return;
			}
			PlayerManager.Instance.player.Coins = PlayerManager.Instance.player.Coins - CarManager.Instance.currentCar.price;
			UpdateCoin();
		}
		CarManager.Instance.currentCar.Locked = false;
		UpdateCurrLock();
		ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Unlock Success");
		SoundManager.Instance.PlayAudio("CarUnlock");
	}

	#region signCode
	public void UpdateSignTime() {
		// Saves the local time as six separate fields. ShowSign rebuilds a DateTime from them, and
		// CheckTime compares the current time against them.
		DateTime day = DateTime.Now;
		PlayerManager.Instance.player.Year = day.Year;
		PlayerManager.Instance.player.Month = day.Month;
		PlayerManager.Instance.player.Day = day.Day;
		PlayerManager.Instance.player.Hour = day.Hour;
		PlayerManager.Instance.player.Minute = day.Minute;
		PlayerManager.Instance.player.Second = day.Second;
	}

	public void GetSignAward(int day) {
		
		// SignDay is raised and the time saved before ShowSign runs, so the view receives the new
		// count and CheckTime compares against the moment just stored.
		PlayerManager.Instance.player.SignDay++;
		UpdateSignTime();
		ViewComponent.ShowSign(PlayerManager.Instance.player.SignDay, CheckTime(), DateTime.Now);
		// Day 0 and any value above 6 add no coins; days 1 to 6 add between 2000 and 15000, so for
		// example day 3 adds 7000. The coin label is refreshed afterwards either way.
		switch (day) {
			case 0:
				break;
			case 1:
				PlayerManager.Instance.AddCoins(2000);
				break;
			case 2:
				PlayerManager.Instance.AddCoins(5000);
				break;
			case 3:
				PlayerManager.Instance.AddCoins(7000);
				break;
			case 4:
				PlayerManager.Instance.AddCoins(10000);
				break;
			case 5:
				PlayerManager.Instance.AddCoins(12000);
				break;
			case 6:
				PlayerManager.Instance.AddCoins(15000);
				break;
			
		}
		UpdateCoin();
    }

	public void ShowSign() {
		GameMgr.Instance.isShowSign = true;
        // The DateTime constructor throws ArgumentOutOfRangeException if the stored fields do not
        // form a valid date and time, for example a month of 0.
        DateTime lastTime = new DateTime(PlayerManager.Instance.player.Year, PlayerManager.Instance.player.Month, PlayerManager.Instance.player.Day,
			PlayerManager.Instance.player.Hour, PlayerManager.Instance.player.Minute, PlayerManager.Instance.player.Second);
		ViewComponent.ShowSign(PlayerManager.Instance.player.SignDay, CheckTime(), lastTime);
		ViewComponent.StartUpdateSignTime();
    }

    /// <summary>
    /// Compares the current time with the stored sign time, starting at the year. A later year, or
    /// failing that a later month, returns true at once; a later day of the month goes on to the
    /// minute and then the second comparison. A day that is not later returns false.
    /// </summary>
    public bool CheckTime() {
		DateTime day = DateTime.Now;
		if (day.Year> PlayerManager.Instance.player.Year) {
			return true;
		}
		if (day.Month > PlayerManager.Instance.player.Month) {
			return true;
		}
		if (day.Day > PlayerManager.Instance.player.Day) {
			int a = 24 - day.Hour;
			int b = day.Hour;
			if ((a+b) > 24) {
				return true;
			} else if ((a + b) == 24) {
				if (day.Minute > PlayerManager.Instance.player.Minute) {
					return true;
				} else if (day.Minute == PlayerManager.Instance.player.Minute) {
					if (day.Second > PlayerManager.Instance.player.Second) {
						return true;
					}
				}
			}
		}
		return false;

	}
	#endregion
}
