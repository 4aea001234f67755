// Stand-in for the Adfurikun ad SDK (an ad service, not rebuilt): banners, custom-size ads,
// interstitials and the wall ad print what they show; interstitials and the wall ad report their
// close to the GameObject they were given on the next frame. The reward video becomes ready on
// reload and reports its states to MovieRewardCallback on its own GameObject.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AdfurikunUtility : MonoBehaviour
{
    public enum AdSize { SIZE_320x50 }

    readonly Queue<(GameObject target, string method, object arg)> reports = new Queue<(GameObject, string, object)>();

    public void showBannerAd(int index) => Engine.Print("ad: banner " + index + " shown");
    public void hideBannerAd(int index) => Engine.Print("ad: banner " + index + " hidden");

    public void addCustomSizeAd(string appId, int x, int y, AdSize size, AdfurikunBannerAd.AndroidTransition transition, bool show) =>
        Engine.Print($"ad: custom-size {size} for {appId} at ({x}, {y})");

    public void hideCustomSizeAd(int index) => Engine.Print("ad: custom-size " + index + " hidden");

    public void showIntersAd(GameObject target, int index)
    {
        Engine.Print("ad: interstitial " + index + " shown");
        reports.Enqueue((target, "AdfurikunIntersAdClose", index));
    }

    public void showWallAd(GameObject target)
    {
        Engine.Print("ad: wall ad shown");
        reports.Enqueue((target, "AdfurikunWallAdClose", null));
    }

    void Update()
    {
        while (reports.Count > 0)
        {
            var r = reports.Dequeue();
            r.target.SendMessage(r.method, r.arg);
        }
    }
}

public class AdfurikunBannerAd
{
    public enum AndroidTransition { NONE }
}

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
    public enum ADF_MovieStatus { START, PREPARED, NOT_PREPARED, PLAYING, COMPLETE, ERROR }

    public string appId = "reward-app";
    public string networkName = "stand-in network";
    /// <summary>Set by a test: the next play reports ERROR instead of completing.</summary>
    public bool failNextPlay;
    bool prepared;
    readonly Queue<ADF_MovieStatus> reports = new Queue<ADF_MovieStatus>();

    public void reloadMovieReward()
    {
        Engine.Print("ad: reward video reload");
        prepared = true;
        reports.Enqueue(ADF_MovieStatus.START);
        reports.Enqueue(ADF_MovieStatus.PREPARED);
    }

    public bool isPreparedMovieReward() => prepared;

    public void playMovieReward()
    {
        Engine.Print("ad: reward video play");
        if (failNextPlay || !prepared)
        {
            failNextPlay = false;
            reports.Enqueue(ADF_MovieStatus.ERROR);
            return;
        }
        prepared = false;
        reports.Enqueue(ADF_MovieStatus.PLAYING);
        reports.Enqueue(ADF_MovieStatus.COMPLETE);
    }

    void Update()
    {
        if (reports.Count == 0) return;
        var status = reports.Dequeue();
        Engine.Print("ad: reward video " + status);
        gameObject.SendMessage("MovieRewardCallback", new ArrayList { status, appId, networkName });
    }
}
