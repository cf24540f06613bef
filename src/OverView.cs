/*
 * Builds the end-of-race panel. On Awake it caches the rating image and attaches an
 * OverViewPresenter. Button clicks are mapped by GameObject name to ViewEvents sent through
 * OnSendMessage, and Show fills in the coin total and the win or loss title.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OverView : ViewMono {

    [HideInInspector]
    public Image imgRate;

    // Use this for initialization  
    protected override void Awake() {
        base.Awake();

         // ImgDict is filled in base.Awake, so this lookup must come after that call; it throws
         // KeyNotFoundException if no child image is named imgRate.
         imgRate = ImgDict["imgRate"];

        gameObject.AddComponent<OverViewPresenter>();
    }

    protected override bool HandButton(GameObject btn) {
        // This override does not check base.HandButton first, so OnSendMessage must be assigned
        // before any button other than btnClose is clicked. Both btnRate and btnRate2 send Rate,
        // and btnClose only hides the rating image without raising an event.
        switch (btn.name) {
            case "btnRank":
                OnSendMessage(ViewEvent.Rank);
                break;
            case "btnLevel":
                OnSendMessage(ViewEvent.Achievement);
                break;
            case "btnRate":
                OnSendMessage(ViewEvent.Rate);
                break;
            case "btnShare":
                OnSendMessage(ViewEvent.Share);
                break;
            case "btnRestart":
                OnSendMessage(ViewEvent.Restart);
                break;
            case "btnNext":
                OnSendMessage(ViewEvent.Next);
                break;
            case "btnGame1":
                OnSendMessage(ViewEvent.Game1);
                break;
            case "btnGame2":
                OnSendMessage(ViewEvent.Game2);
                break;
            case "btnClose":
                ImgDict["imgRate"].gameObject.SetActive(false);
                break;
            case "btnRate2":
                OnSendMessage(ViewEvent.Rate);
                break;
            case "btnMenu":
                OnSendMessage(ViewEvent.LoadScene);
                break;

        }

        return true;
    }
    string txtCoins = "txtCoins";

    public void Show(OverArgs oa) {
        ShowPanel();

        TextDict[txtCoins].text = oa.allCoins.ToString();

        // Next is clickable only after a win; a loss disables it and shows the txtDef text
        // instead.
        if (oa.isWin) {
            ButtonDict["btnNext"].interactable = true;
            TextDict["txtTitle"].text = "Victory";
            TextDict["txtDef"].gameObject.SetActive(false);
        } else {
            ButtonDict["btnNext"].interactable = false;
            TextDict["txtTitle"].text = "Defeated";
            TextDict["txtDef"].gameObject.SetActive(true);
        }
    }
}
