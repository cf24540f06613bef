/*
 * Base for UI panels. Awake scans ViewObject's children, including inactive ones, and indexes
 * Buttons, Texts and Images by GameObject name when the name starts with btn, txt or img. Every
 * indexed button's click goes to the virtual HandButton, which subclasses override to raise
 * ViewEvents through OnSendMessage. ShowPanel and HidePanel toggle ViewObject itself. The setters
 * check that the key exists first, so a missing name is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class ViewMono : MonoBehaviour {

    /// <summary>  
    /// 按钮委托  
    /// </summary>  
    public delegate void ViewDelegate(ViewEvent ve, object o = null);

    public const string BTN = "btn";
    public const string IMG = "img";
    public const string TXT = "txt";

    [SerializeField]
    public GameObject ViewObject;

    protected Dictionary<string, Button> ButtonDict = new Dictionary<string, Button>();
    protected Dictionary<string, Text> TextDict = new Dictionary<string, Text>();
    protected Dictionary<string, Image> ImgDict = new Dictionary<string, Image>();

    /// <summary>
    /// Stays null until something assigns it; the base HandButton reports the click as handled
    /// while it is null.
    /// </summary>
    public ViewDelegate OnSendMessage;

    // Use this for initialization  
    protected virtual void Awake() {
        InitButton();
        InitText();
        InitImg();
        // InitPanel runs last, so overrides can already use all three dictionaries.
        InitPanel();
    }

    /// <summary>  
    /// 初始化面板  
    /// </summary>  
    protected virtual void InitPanel() {
    }

    /// <summary>  
    /// 初始化按钮列表  
    /// </summary>  
    protected virtual void InitButton() {
        Button[] buttons = ViewObject.transform.GetComponentsInChildren<Button>(true);
        foreach (Button button in buttons) {
            // StartsWith is case-sensitive, so only names beginning with lowercase btn are
            // indexed.
            if (button.name.StartsWith(BTN)) {
                // A duplicate name is only logged here; Dictionary.Add below then throws
                // ArgumentException, which ends the scan at that button after its listener has
                // been attached.
                if (ButtonDict.ContainsKey(button.name)) {
                    Debug.LogError(button.name);
                }

                // Copying into btn gives each lambda its own variable. Since C# 5 the foreach
                // variable is also fresh per iteration, so both forms capture the correct button.
                Button btn = button;
                button.onClick.AddListener(() => { HandButton(btn.gameObject); });
                ButtonDict.Add(button.name, btn);
            }
        }
    }

    /// <summary>  
    /// 获得按钮  
    /// </summary>  
    /// <param name="key">Key.</param>  
    protected virtual Button GetButton(string key) {
        if (ButtonDict.ContainsKey(key)) {
            return ButtonDict[key];
        }

        return null;
    }

    /// <summary>  
    /// 初始化文本  
    /// </summary>  
    protected virtual void InitText() {
        Text[] texts = ViewObject.transform.GetComponentsInChildren<Text>(true);

        foreach (Text text in texts) {
            if (text.name.StartsWith(TXT)) {
                if (TextDict.ContainsKey(text.name)) {
                    Debug.LogError(" TextDict has key:" + text.name);
                }

                TextDict.Add(text.name, text);
            }
        }
    }

    /// <summary>  
    /// 初始化图片  
    /// </summary>  
    protected virtual void InitImg() {
        Image[] imgs = ViewObject.transform.GetComponentsInChildren<Image>(true);

        foreach (var img in imgs) {

            if (img.name.StartsWith(IMG)) {
                if (ImgDict.ContainsKey(img.name)) {
                    Debug.LogError(" ImgDict has key");
                }

                ImgDict.Add(img.name, img);
            }
        }
    }

    /// <summary>  
    /// 按键处理  
    /// </summary>  
    protected virtual bool HandButton(GameObject btn) {
        // True tells overrides that check the base call to stop early, because no listener is
        // attached; false means the subclass should handle the click itself.
        if (OnSendMessage == null) {
            return true;
        }

        return false;
    }

    /// <summary>  
    /// 设置按钮是否可用  
    /// </summary>  
    protected virtual void SetButtonInteractable(string key, bool flag) {
        if (ButtonDict.ContainsKey(key)) {
            Button btn = ButtonDict[key];
            btn.interactable = flag;
        }
    }

    /// <summary> 
    /// 设置按钮状态
    /// </summary>
    protected virtual void SetButtonActive(string key, bool flag) {
        if (ButtonDict.ContainsKey(key)) {
            Button btn = ButtonDict[key];
            btn.gameObject.SetActive(flag);
        }
    }

    /// <summary> 
    /// 设置img状态
    /// </summary>
    protected virtual void SetImageState(string key, bool flag) {
        if (ImgDict.ContainsKey(key)) {
            Image img = ImgDict[key];
            img.gameObject.SetActive(flag);
        }
    }

    /// <summary>  
    /// 显示面板  
    /// </summary>  
    public virtual void ShowPanel() {
        // The activeSelf check skips SetActive when the panel is already active. activeSelf
        // ignores parents, so the panel can still be hidden by an inactive ancestor.
        if (!ViewObject.activeSelf) {
            ViewObject.SetActive(true);
        }
    }

    /// <summary>  
    /// 隐藏面板  
    /// </summary>  
    public virtual void HidePanel() {
        if (ViewObject.activeSelf) {
            ViewObject.SetActive(false);
        }
    }
}
