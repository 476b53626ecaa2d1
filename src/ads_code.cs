using UnityEngine;
using UnityEngine.UI;
using admob;

/// <summary>
/// Ad helper for banners and interstitials. Other scripts reach it through instance.
/// </summary>
public class ads_code : MonoBehaviour {
    public static ads_code instance;
    private Admob ad;
    void Start()
    {
        // instance is only assigned here, so it stays null until this component's Start has run.
        instance = this;
        Debug.Log("start unity demo-------------");
        initAdmob();
        show_abmob_banner_bottom();
   
    }

    void Update()
    {

    }
    void OnDestroy()
    {
        // Admob is one object for the whole game, so this component's handlers leave with it.
        Admob ad = Admob.Instance();
        ad.bannerEventHandler -= onBannerEvent;
        ad.interstitialEventHandler -= onInterstitialEvent;
        ad.rewardedVideoEventHandler -= onRewardedVideoEvent;
        ad.nativeBannerEventHandler -= onNativeBannerEvent;
    }
    void initAdmob()
    {
        ad = Admob.Instance();
        // Start runs once per component, so each handler is subscribed once; OnDestroy removes them.
        ad.bannerEventHandler += onBannerEvent;
        ad.interstitialEventHandler += onInterstitialEvent;
        ad.rewardedVideoEventHandler += onRewardedVideoEvent;
        ad.nativeBannerEventHandler += onNativeBannerEvent;

        // initialize with your admob appId for android and ios.
        ad.initAdmob("ca-app-pub-0000000000000000/0000000000", "ca-app-pub-0000000000000000/0000000000");

        // gender
        ad.setGender(AdmobGender.MALE);

        Debug.Log("admob inited -------------");
    }



    public void show_abmob_init()
    {

      
        // When no interstitial is ready, this call only starts a load, and the ad can show on a
        // later call.
        if (ad.isInterstitialReady())
        {
            ad.showInterstitial();
        }
        else
        {
            ad.loadInterstitial();
        }
    }
    public void show_abmob_banner_bottom()
    {
        // Top and bottom banners share the name "defaultBanner", which is the name
        // hide_abmob_banner removes.
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");

    }
    public void show_abmob_banner_top()
    {
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");
    }
    public void hide_abmob_banner()
    {
        Admob.Instance().removeBanner("defaultBanner");
    }

    // Handlers for interstitial events.

    void onInterstitialEvent(string eventName, string msg)
    {
        Admob ad = Admob.Instance();
        // Loading again after a close keeps an interstitial ready for the next show_abmob_init
        // call.
        if (eventName == AdmobEvent.onAdClosed)
        {
            ad.loadInterstitial();
        }
    }

    // Handlers for banner events.
    void onBannerEvent(string eventName, string msg)
    {
        Debug.Log("handler onAdmobBannerEvent---" + eventName + "   " + msg);
    }

    // Handlers for videoreward events
    void onRewardedVideoEvent(string eventName, string msg)
    {
        Debug.Log("handler onRewardedVideoEvent---" + eventName + "  rewarded: " + msg);
    }

    // Handlers for native banner events.
    void onNativeBannerEvent(string eventName, string msg)
    {
        Debug.Log("handler onAdmobNativeBannerEvent---" + eventName + "   " + msg);
    }
}
