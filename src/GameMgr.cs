/*
 * Runs a race in a level scene. Start spawns the chosen car at the start point, picks the camera
 * and shows the HUD. Update writes the race time to the HUD and ends the race as a loss when time
 * runs out, while CheckPoint calls PassCheckPoint and the last checkpoint ends it as a win. A win
 * pays coins and unlocks the next level before the over screen is shown. In the Garage there is no
 * start point, so Start returns at once.
 */
using UnityEngine;

public class GameMgr : MonoBehaviour
{
	public static GameMgr Instance;

	public static AdGetType gt;

	public GameState GameState;

	public bool menuBack;

	public bool isShowSign;

	[HideInInspector]
	public CarController playerCarControll;

	/// <summary>
	/// Where the player's car starts; set in a level, not in the Garage.
	/// </summary>
	public Transform startPoint;

	public GameObject[] cameras;

	public CheckPoint[] checkPoints;

	/// <summary>
	/// Seconds to pass every checkpoint.
	/// </summary>
	public float timeLimit = 60f;

	private int cameraIndex;

	private int passed;

	private float raceTime;

	private GameView gameView;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		if (startPoint == null)
		{
			return;
		}
		Car car = CarManager.Instance.currentCar;
		GameObject obj = Instantiate(GameContext.gameContext.prefabs[car.id].gameObject);
		obj.transform.position = startPoint.position;
		obj.transform.rotation = startPoint.rotation;
		playerCarControll = obj.GetComponent<CarController>();
		playerCarControll.maxSpeed = car.CurrentMaxSpeed;
		playerCarControll.acceleration = car.CurrentAcc;
		playerCarControll.brakeForce = car.CurrentBrake;
		// Camera holds the dropdown index. Starting one below it lets SetCamera's +1 land on that
		// index: Camera 0 gives -1, and (-1 + 1) % 3 = 0.
		cameraIndex = SetManager.Instance.Camera - 1;
		SetCamera();
		gameView = ViewPresenterMono<GameViewPresenter, GameView>.Instance.GetComponent<GameView>();
		gameView.txtCheckPoint.text = passed + "/" + checkPoints.Length;
		ViewPresenterMono<GameViewPresenter, GameView>.Instance.ShowPanel();
	}

	private void Update()
	{
		if (GameState != GameState.PLAY || playerCarControll == null)
		{
			return;
		}
		raceTime += Time.deltaTime;
		// At raceTime 75.456 this shows minute 01 and second 15. The last field is hundredths:
		// (int)7545.6 % 100 = 45.
		gameView.txtMinute.text = ((int)raceTime / 60).ToString("00");
		gameView.txtSecond.text = ((int)raceTime % 60).ToString("00");
		gameView.txtMilliSecond.text = ((int)(raceTime * 100) % 100).ToString("00");
		if (raceTime > timeLimit)
		{
			EndRace(false);
		}
	}

	public void PassCheckPoint()
	{
		passed++;
		gameView.txtCheckPoint.text = passed + "/" + checkPoints.Length;
		// Each CheckPoint counts itself only once, so the count reaches the number of checkpoints
		// once and the race ends as a win once.
		if (passed == checkPoints.Length)
		{
			EndRace(true);
		}
	}

	private void EndRace(bool win)
	{
		// OVER stops Update's timing and zeroes the car input in InputSystem, so the time limit
		// cannot end the race again.
		GameState = GameState.OVER;
		ViewPresenterMono<GameViewPresenter, GameView>.Instance.HidePanel();
		int coins = 0;
		if (win)
		{
			// Pays ten coins per whole second left. With timeLimit 60 and raceTime 42.7, (int)17.3
			// = 17, which gives 170 coins.
			coins = 10 * (int)(timeLimit - raceTime);
			PlayerManager.Instance.AddCoins(coins);
			Map map = MapManager.Instance.currentMap;
			// MaxLevel only grows, so winning an earlier level again never lowers it.
			if (map.MaxLevel < map.CurrentLevel + 1)
			{
				map.MaxLevel = map.CurrentLevel + 1;
			}
		}
		ViewPresenterMono<OverViewPresenter, OverView>.Instance.Show(new OverArgs { allCoins = coins, isWin = win });
	}

	public void SetCamera()
	{
		// Cycles through the cameras: with three cameras, index 2 goes to 0, and every other
		// camera is deactivated.
		cameraIndex = (cameraIndex + 1) % cameras.Length;
		for (int i = 0; i < cameras.Length; i++)
		{
			cameras[i].SetActive(i == cameraIndex);
		}
	}

	public void ChangeGear(bool up)
	{
		// The gear is clamped to -1..4 and applied by the car's ChangingGear coroutine, which is
		// started by name.
		int gear = Mathf.Clamp(playerCarControll.currentGear + (up ? 1 : -1), -1, 4);
		playerCarControll.StartCoroutine("ChangingGear", gear);
	}
}
