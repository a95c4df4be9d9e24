using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// The ad controller, kept across scene loads: AdMob banners and interstitials, Unity video ads.
/// </summary>
public class AdsScript : MonoBehaviour
{
    public static AdsScript AdsScriptIns;

    void Awake()
    {
        AdsScriptIns = this;
        DontDestroyOnLoad(gameObject);
    }

    public void _ADBannerShow()
    {
        new BannerView().LoadAd(new AdRequest());
    }

    public void _ADInterstitialShow()
    {
        new InterstitialAd().LoadAd(new AdRequest());
    }

    public void _ADUnityShow()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
