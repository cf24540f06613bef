/*
 * Holds the pause menu's buttons and turns each click into a ViewEvent for the PauseViewPresenter
 * that Awake attaches to the same GameObject. Base handling gets each button first; only names it
 * does not claim reach the switch. LoadScene carries a bool that picks menu or restart.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class PauseView : ViewMono {

    public GameObject Load;


    // Use this for initialization  
    protected override void Awake() {
        base.Awake();

        // The presenter is added only after base.Awake, so base setup has finished before it
        // exists.
        gameObject.AddComponent<PauseViewPresenter>();
    }

    protected override bool HandButton(GameObject btn) {
        if (base.HandButton(btn)) {
            return true;
        }

        switch (btn.name) {
            case "btnResume":
                OnSendMessage(ViewEvent.Resume);
                break;

            case "btnMenu":
                // The payload true means go to the menu; the restart button below sends false.
                OnSendMessage(ViewEvent.LoadScene, true);
                break;
            case "btnRestart":
                OnSendMessage(ViewEvent.LoadScene, false);
                break;
            case "btnSound":
                OnSendMessage(ViewEvent.Sound);
                break;
            case "btnLevel":
                OnSendMessage(ViewEvent.Achievement);
                break;
            case "btnRank":
                OnSendMessage(ViewEvent.Rank);
                break;
            case "btnBlur":
                OnSendMessage(ViewEvent.Blur);
                break;
            case "btnGame1":
                OnSendMessage(ViewEvent.Game1);
                break;
            case "btnGame2":
                // btnGame2 sends the same event as btnGame1.
                OnSendMessage(ViewEvent.Game1);
                break;

        }

        // Returns true even for names not listed, so every click counts as handled.
        return true;
    }
}
