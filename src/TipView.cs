/*
 * Message popup view: Awake caches the panel's RectTransform in ui and attaches TipViewPresenter,
 * and UpdateTipMess writes text into the child named txtMessage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TipView : ViewMono
{

    public const string txtMessage = "txtMessage";

    [HideInInspector]
    public RectTransform ui;

    // Use this for initialization  
    protected override void Awake()
    {
        base.Awake();
        ui = ViewObject.GetComponent<RectTransform>();

        gameObject.AddComponent<TipViewPresenter>();
    }

    public void UpdateTipMess(string message)
    {
        TextDict[txtMessage].text = message;
    }
}
