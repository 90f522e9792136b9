// Stand-in for the game's ad service: no ad network here, so each request prints one line
// ("ad interstitial", "ad hidebanner") as it happens.
public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    public void ShowInterstitial()
    {
        UnityEngine.Player.Say("ad interstitial");
    }

    public void HideBanner()
    {
        UnityEngine.Player.Say("ad hidebanner");
    }
}
