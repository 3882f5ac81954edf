using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The game's AdMob wrapper on the GM object: a bottom banner shown in the shop and an
/// interstitial shown on every so many rock cracks.
/// </summary>
public class AdMobMove : MonoBehaviour
{
    public string BannerID;             // 배너 광고 ID
    public string InterID;              // 전면 광고 ID

    public BannerView Banner;
    public InterstitialAd Inter;




    void Awake()
    {
        Banner = new BannerView(BannerID, AdSize.Banner, AdPosition.Bottom);
        Banner.LoadAd(new AdRequest.Builder().Build());
        Banner.Hide();

        Inter = new InterstitialAd(InterID);
        Inter.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowBannerView()
    {
        Banner.Show();
    }

    public void HideBannerView()
    {
        Banner.Hide();
    }

    /// <summary>
    /// An interstitial not yet loaded is skipped; either way the next one is loaded.
    /// </summary>
    public void ShowInterAd()
    {
        if (Inter.IsLoaded())
        {
            Inter.Show();
        }

        Inter.LoadAd(new AdRequest.Builder().Build());
    }
}
