/*
 * Runs the settings window. Awake gives each dropdown and slider a new onValueChanged event with a
 * single listener and then attaches SetViewPresenter. Dropdown changes are forwarded as events at
 * once. Slider changes set SoundManager volumes directly, and the presenter gets those values only
 * when the window closes. The UpdateSound and UpdateBulr overloads set a label text or toggle an
 * image.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SetView : ViewMono {
    /// <summary>
    /// These values are matched against button GameObject names in HandButton, so they must equal
    /// those names exactly.
    /// </summary>
    public const string btnSound = "btnSound";
    public const string btnBlur = "btnBlur";
    public const string btnClose = "btnClose";

    /// <summary>
    /// These strings are keys into TextDict and ImgDict, so editing a value changes which element
    /// is updated.
    /// </summary>
    public string txtSound = "txtSound";
    public string txtMirrors = "txtMirrors";
    public string imgSet = "imgSet";
    public string txtBlur = "txtBlur";

    public Dropdown dropCamera;
    public Dropdown dropControl;

    public Slider musicSlider;
    public Slider soundSlider;

    // Use this for initialization  
    protected override void Awake() {
        base.Awake();

        Dropdown.DropdownEvent de = new Dropdown.DropdownEvent();
        // Assigning a new event replaces the old one, which drops any listeners wired in the
        // Inspector.
        dropCamera.onValueChanged = de;
        de.AddListener(DropCameraChange);

        Dropdown.DropdownEvent dc = new Dropdown.DropdownEvent();
        dropControl.onValueChanged = dc;
        dc.AddListener(DropControlChange);

        Slider.SliderEvent ms = new Slider.SliderEvent();
        ms.AddListener(MusicSliderValueChange);
        musicSlider.onValueChanged = ms;

        Slider.SliderEvent ss = new Slider.SliderEvent();
        ss.AddListener(SoundSliderValueChange);
        soundSlider.onValueChanged = ss;


        gameObject.AddComponent<SetViewPresenter>();
    }

    protected override bool HandButton(GameObject btn) {
        if (base.HandButton(btn)) {
            return true;
        }

        switch (btn.name) {
            case btnSound:
                OnSendMessage(ViewEvent.Sound);
                break;
            case btnBlur:
                OnSendMessage(ViewEvent.Blur);
                break;
            case btnClose:
                // CloseApply then sends the final slider values, e.g. music at 0.5 sends
                // MusicVolueChange with 0.5.
                ViewObject.SetActive(false);
                CloseApply();
                break;
        }

        return true;
    }
    /// <summary>
    /// i is the zero-based index of the chosen option.
    /// </summary>
    public void DropControlChange(int i) {
        OnSendMessage(ViewEvent.ControlChange, i);
    }

    public void DropCameraChange(int i) {
        OnSendMessage(ViewEvent.CameraChange, i);
    }

    public void CloseApply() {
        OnSendMessage(ViewEvent.MusicVolueChange, musicSlider.value);
        OnSendMessage(ViewEvent.SoundVolueChange, soundSlider.value);
    }

    public void UpdateSound(string str) {
        TextDict[txtSound].text = str;
    }

    public void UpdateSound(bool b) {
        // This key is a literal, unlike the txt and img fields above.
        ImgDict["imgSound"].gameObject.SetActive(b);
    }

    public void UpdateBulr(string str) {
        TextDict[txtBlur].text = str;
    }

    public void UpdateBulr(bool b) {
        ImgDict["imgBlur"].gameObject.SetActive(b);
    }

    public void ShowSetWindow() {
        ViewObject.SetActive(true);
        // Both the window root and the imgSet image are activated, so hiding only ViewObject
        // leaves imgSet active.
        ImgDict[imgSet].gameObject.SetActive(true);
    }

    private void MusicSliderValueChange(float f) {
        // Volume changes live while dragging.
        SoundManager.Instance.musicAudioCSource.volume = f;
    }

    private void SoundSliderValueChange(float f) {
        SoundManager.Instance.btnAudioSource.volume = f;
    }
}
