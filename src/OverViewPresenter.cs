/*
 * Handles end-of-race events. Next advances the map's current level and reloads the active scene,
 * Restart reloads it unchanged, and LoadScene switches to the Garage scene. The remaining events
 * call GameManager for leaderboards, achievements, store pages, rating and sharing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OverViewPresenter : ViewPresenterMono<OverViewPresenter, OverView>
{

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Next:
                // The level must be raised before the reload; the increment reaches the reloaded
                // scene only if MapManager keeps its state across LoadScene.
                MapManager.Instance.currentMap.CurrentLevel++;
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                break;

            case ViewEvent.Restart:
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                break;

            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(MapManager.Instance.currentMap.MaxLevel,1);
                break;

            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(MapManager.Instance.currentMap.MaxLevel);
                break;

            case ViewEvent.Game1:

                GameManager.OpenDownload("com.drift.speed.racing.vas");
                break;

            case ViewEvent.Game2:

                GameManager.OpenDownload("com.road.racing.car.vas");
                break;
            case ViewEvent.Rate:

                GameManager.RateGame();
                break;
            case ViewEvent.Share:

                GameManager.ShareOther();
                break;
            case ViewEvent.LoadScene:

               SceneManager.LoadScene("Garage");
                break;

        }
    }

    public void Show(OverArgs oa)
    {
        ViewComponent.Show(oa);
        // The rating prompt appears on the first two calls only: RateNum 0 and 1 pass the check
        // and become 1 and 2. After that the prompt stays hidden unless RateNum is lowered
        // elsewhere.
        if (SetManager.Instance.RateNum < 2) {
            ViewComponent.imgRate.gameObject.SetActive(true);
            SetManager.Instance.RateNum++;
        }
     
    }
}
