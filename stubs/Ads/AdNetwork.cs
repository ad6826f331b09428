// Stand-in for the ad network's SDK: it shows nothing real and sends nothing.
// It only counts and logs the interstitials it is asked to show.
using UnityEngine;

public static class AdNetwork
{
    public static int interstitialsShown;

    public static void ShowInterstitial()
    {
        interstitialsShown++;
        Debug.Log("ads: interstitial shown");
    }
}
