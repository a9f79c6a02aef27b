// Stand-in for the fallback ad networks: prints what it was asked for and keeps the last request.
using UnityEngine;

public static class AlternateAdCall
{
    public static string lastRequest;

    public static void CallInterstitialAd(string reason)
    {
        lastRequest = reason;
        Debug.Log("AlternateAdCall: interstitial asked for (" + reason + ")");
    }
}
