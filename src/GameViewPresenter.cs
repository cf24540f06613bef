/*
 * Turns in-race HUD events into car control. Steering, gas and brake flags are written to
 * InputSystem.inputSystem. Gear events go through GameMgr, or from the scrollbar straight to the
 * player car's ChangingGear coroutine. The remaining events pause the race, switch the camera,
 * cycle the control scheme or lift a slow car. Showing the panel sets the PLAY state and restores
 * Time.timeScale to 1.
 */
using UnityEngine;

public class GameViewPresenter : ViewPresenterMono<GameViewPresenter, GameView> {

    private int index;

    private int gearDirection=1;

    protected override void Execute(ViewEvent ve, object o) {
        switch (ve) {
            case ViewEvent.Left:
                // Left, Right, Brake, Full and Gear payloads must be boxed bools, or the cast
                // throws; each flag is passed straight through to its handler.
                UseLeftController((bool)o);
                break;

            case ViewEvent.Right:
                UseRightController((bool)o);
                break;

            case ViewEvent.Brake:
                SetBrakeState((bool)o);
                break;

            case ViewEvent.Pause:
				HidePanel();
				ViewPresenterMono<PauseViewPresenter, PauseView>.Instance.ShowPanel();
				SoundManager.Instance.PlayAudio("click");
				break;

            case ViewEvent.Full:
                UseFull((bool)o);
                break;

            case ViewEvent.CameraChange:
                GameMgr.Instance.SetCamera();
				SoundManager.Instance.PlayAudio("click");
				break;

			case ViewEvent.Gear:
				ChangeGear((bool)o);
				break;
			case ViewEvent.ControlChange:
				// The control scheme changes only when the payload is true; a false payload does
				// nothing.
				if ((bool) o)
				{
					ChangeControl();
					SoundManager.Instance.PlayAudio("click");
				}
				break;
			
			case ViewEvent.PositionChange:
				PositionChange();
				break;
        }
    }

    private void Start() {

		// The scrollbar's float listener binds to the float overload of ChangeGear; the private
		// bool overload serves the Gear event.
		ViewComponent.gearScrollbar.onValueChanged.AddListener(ChangeGear);
    }

    private void UseFull(bool flag) {
     
        InputSystem.inputSystem.gas = flag;
    }

    private void UseRightController(bool flag)
    {
       
        InputSystem.inputSystem.right = flag;
    }
    private void UseLeftController(bool flag)
    {
       
        InputSystem.inputSystem.left = flag;
    }

    public void SetBrakeState(bool flag)
    {
        InputSystem.inputSystem.Brake(flag);
    }

    public override void ShowPanel() {
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PLAY;
        Time.timeScale = 1;
    }

  /// <summary>
  /// Switches the car to semi-automatic gearing, then starts ChangingGear by name. The argument is
  /// -1 when the scrollbar value is exactly 1 and 0 for any other value, such as 0.5.
  /// </summary>
  public void ChangeGear(float f) {
		GameMgr.Instance.playerCarControll.semiAutomaticGear = true;
		if (f == 1) {
			GameMgr.Instance.playerCarControll.StartCoroutine("ChangingGear", -1);
		} else {
			GameMgr.Instance.playerCarControll.StartCoroutine("ChangingGear", 0);
		}
    }
	private void ChangeGear(bool b) {
		GameMgr.Instance.ChangeGear(b);
	}
	private void ChangeControl()
	{
		// Cycles the control type 0, 1, 2 and then back to 0, and passes the new value to
		// SwitchController.
		SetManager.Instance.ControlType++;
		if (SetManager.Instance.ControlType > 2)
		{
			SetManager.Instance.ControlType = 0;
		}
		InputSystem.inputSystem.SwitchController(SetManager.Instance.ControlType);
	}
	private void PositionChange()
	{
		// Only a car at speed 5 or below is moved: it is lifted 2 units and its rotation is reset
		// to zero, which stands it upright along the world axes.
		if (GameMgr.Instance.playerCarControll.CurrentSpeed > 5)
			return;

		GameMgr.Instance.playerCarControll.transform.position += Vector3.up * 2;
		GameMgr.Instance.playerCarControll.transform.eulerAngles = Vector3.zero;
	}
}
