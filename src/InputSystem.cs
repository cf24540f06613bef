/*
 * Turns the HUD's button flags into the player car's inputs every frame, and shows only the
 * control group for the saved control type. Inputs are zero unless the game is in PLAY.
 */
using UnityEngine;

public class InputSystem : MonoBehaviour
{
	public static InputSystem inputSystem;

	/// <summary>
	/// The HUD's control groups, one for each control type.
	/// </summary>
	public GameObject[] controllers;

	public bool gas;

	public bool left;

	public bool right;

	private bool brake;

	private void Awake()
	{
		inputSystem = this;
	}

	private void Start()
	{
		SwitchController(SetManager.Instance.ControlType);
	}

	public void Brake(bool flag)
	{
		brake = flag;
	}

	public void SwitchController(int type)
	{
		for (int i = 0; i < controllers.Length; i++)
		{
			controllers[i].SetActive(i == type);
		}
	}

	private void Update()
	{
		CarController car = GameMgr.Instance.playerCarControll;
		bool play = GameMgr.Instance.GameState == GameState.PLAY;
		car.throttleInput = play && gas ? 1f : 0f;
		car.brakeInput = play && brake ? 1f : 0f;
		// Steering is right minus left: both held gives 0, and left alone gives -1.
		car.steerInput = play ? (right ? 1f : 0f) - (left ? 1f : 0f) : 0f;
	}
}
