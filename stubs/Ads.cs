// Stand-ins for the services outside the game: the ad networks (Heyzap's SDK and the AdsManager
// bridge to Heyzap and AdMob) and the phone's share sheet. Nothing is fetched or shown; each request
// is printed as it happens.
using UnityStandIn;

public sealed class AdsManager
{
    static readonly AdsManager shared = new AdsManager();
    public static AdsManager SharedObject() { return shared; }
    public void ShowBanner() { Player.Tell("ad: banner shown"); }
    public void HideBanner() { Player.Tell("ad: banner hidden"); }
    public void HideHeyzapInterstitial() { Player.Tell("ad: Heyzap interstitial hidden"); }
    public void ShowAdmobInterstitial() { Player.Tell("ad: AdMob interstitial shown"); }
}

public static class SocialNetworks
{
    public static void ShareURL(string title, string url) { Player.Tell("share: " + title + " " + url); }
}

namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static void show() { Player.Tell("ad: Heyzap interstitial shown"); }
    }
}
