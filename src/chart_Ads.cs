/*
 * Keeps one persistent Chartboost controller across scenes. Awake destroys any later copy and
 * registers the first as chart_AdsInstance. Start enables auto caching and caches a default
 * interstitial. ShowAds shows the interstitial when one is cached, otherwise requests a cache, and
 * does neither when the "na" preference is 1.
 */
using ChartboostSDK;
using UnityEngine;

public class chart_Ads : MonoBehaviour
{

    public static chart_Ads chart_AdsInstance;
    void Awake()
    {
        // A UnityEngine.Object converts to bool, which is true while the stored instance is
        // non-null and not destroyed.
        if (chart_Ads.chart_AdsInstance == true)
        {
            DestroyImmediate(this.gameObject);
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);
            chart_Ads.chart_AdsInstance = this;
        }
    }
    // Use this for initialization
    void Start()
    {

        Chartboost.setAutoCacheAds(true);
        Chartboost.cacheInterstitial(CBLocation.Default);

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ShowAds()
    {

        if (PlayerPrefs.GetInt("na") != 1)

        {
            print("chartboost");
            {
                if (Chartboost.hasInterstitial(CBLocation.Default))
                {
                    Chartboost.showInterstitial(CBLocation.Default);
                }
                else
                {
                    Chartboost.cacheInterstitial(CBLocation.Default);
                }
            } // End of Showing ADs

        } // Removing Ads Condition

    }

}
