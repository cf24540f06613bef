/*
 * Shows one randomly chosen promoted game. Each ShowPanel picks a single index shared by icons,
 * xcs and tgNane, and that index is sent with the Game3 event when its button is clicked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PopularizeView : ViewMono {

    public  int index;

    public Image TGIcon;
    public Image TGXc;

    public Sprite[] icons;
    public Sprite[] xcs;


    public string[] tgNane;

    // Use this for initialization  
    protected override void Awake() {
        base.Awake();

        gameObject.AddComponent<PopularizeViewPresenter>();
    }

    protected override bool HandButton(GameObject btn) {
        switch (btn.name) {
            case "btnClose":
                HidePanel();
                break;
            case "btnGame3":
                OnSendMessage(ViewEvent.Game3, index);
                break;
        }
        // The click sound plays for every button, including names not matched above.
        SoundManager.Instance.PlayAudio("click");
        return true;
    }

    public override void ShowPanel() {
        base.ShowPanel();
        // Integer Random.Range excludes the upper bound, so index lies between 0 and icons.Length
        // - 1. xcs and tgNane need at least as many entries as icons, and an empty icons array
        // makes the lookup throw.
        index =  UnityEngine.Random.Range(0, icons.Length);
        TGIcon.sprite = icons[index];
        TGXc.sprite = xcs[index];

        TextDict["txtTgName"].text = tgNane[index];
    }
}
