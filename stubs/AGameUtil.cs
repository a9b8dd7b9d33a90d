// Stand-in for the ad network: shows no ad, only logs what it was asked.
using UnityEngine;

public static class AGameUtil
{
  public static void loadAd() => Debug.Log("ad: load");
  public static void showBannerAd(bool show) => Debug.Log("ad: show banner " + show);
}
