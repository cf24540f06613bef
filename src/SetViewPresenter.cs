/*
 * Applies the settings window's events to SetManager and the sound, and fills the window from the
 * saved settings when it opens. Toggles flip the saved flag and refresh the view's ON/OFF text and
 * flag. Camera and control choices arrive in o as ints, and volumes as floats.
 */
using UnityEngine;

public class SetViewPresenter : ViewPresenterMono<SetViewPresenter, SetView>
{
	protected override void Execute(ViewEvent ve, object o)
	{
		switch (ve)
		{
			case ViewEvent.Sound:
				SetManager.Instance.Sound = !SetManager.Instance.Sound;
				SoundManager.Instance.ApplySettings();
				UpdateSound();
				SoundManager.Instance.PlayAudio("click");
				break;

			case ViewEvent.Blur:
				SetManager.Instance.Blur = !SetManager.Instance.Blur;
				UpdateBlur();
				SoundManager.Instance.PlayAudio("click");
				break;

			case ViewEvent.CameraChange:
				// The camera choice is only saved here; GameMgr.Start reads it when the next level
				// begins.
				SetManager.Instance.Camera = (int)o;
				break;

			case ViewEvent.ControlChange:
				SetManager.Instance.ControlType = (int)o;
				// InputSystem exists only in a level. In the Garage the choice is just saved, and
				// InputSystem.Start applies it later.
				if (InputSystem.inputSystem != null)
				{
					InputSystem.inputSystem.SwitchController((int)o);
				}
				break;

			case ViewEvent.MusicVolueChange:
				SetManager.Instance.MusicVolume = (float)o;
				SoundManager.Instance.ApplySettings();
				break;

			case ViewEvent.SoundVolueChange:
				SetManager.Instance.SoundVolume = (float)o;
				SoundManager.Instance.ApplySettings();
				break;
		}
	}

	public void ShowSeting()
	{
		ViewComponent.ShowSetWindow();
		UpdateSound();
		UpdateBlur();
		ViewComponent.dropCamera.value = SetManager.Instance.Camera;
		ViewComponent.dropControl.value = SetManager.Instance.ControlType;
		ViewComponent.musicSlider.value = SetManager.Instance.MusicVolume;
		ViewComponent.soundSlider.value = SetManager.Instance.SoundVolume;
	}

	private void UpdateSound()
	{
		// The view gets the setting twice, as ON/OFF text and as a bool, through two overloads.
		ViewComponent.UpdateSound(SetManager.Instance.Sound ? "ON" : "OFF");
		ViewComponent.UpdateSound(SetManager.Instance.Sound);
	}

	private void UpdateBlur()
	{
		ViewComponent.UpdateBulr(SetManager.Instance.Blur ? "ON" : "OFF");
		ViewComponent.UpdateBulr(SetManager.Instance.Blur);
	}
}
