/*
 * Rewarded-video coin button. Start initializes Unity Ads, wires the button's click to EarnCoins
 * and fetches the toast Animator. A finished video adds 200 coins to the "ca" preference,
 * refreshes coinText and may report two Play Games achievements. When no video is ready, a short
 * toast plays instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class ShowVideoAdScript : MonoBehaviour
{
    string appID = "1367277";
    public Text coinText;
    public Animator toastAnim;

    // Use this for initialization
    void Start()
    {
        IntializeAds();
        gameObject.GetComponent<Button>().onClick.AddListener(EarnCoins);
        // Expects the toast Animator on the fourth child of this object; with fewer than four
        // children GetChild throws.
        toastAnim = gameObject.transform.GetChild(3).GetComponent<Animator>();
       
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    private void LateUpdate()
    {
        
    }
    public void EarnCoins()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", new ShowOptions()
            {
                resultCallback = result =>
                {
                    if (result == ShowResult.Finished)
                    {
                        RewardPlayer();
                    }
                }
            });
        }
        else
        {
            Debug.Log("This Toast Message Function called");
            // The coroutine is started by name, so this string must match the ToastMessage method.
            StartCoroutine("ToastMessage");
        }
    }

    /// <summary>
    /// Holds the "toast" bool true for 0.55 seconds of scaled time, then clears it.
    /// </summary>
    IEnumerator ToastMessage()
    {
    toastAnim.SetBool("toast", true);
    yield return new WaitForSeconds(0.55f);
    toastAnim.SetBool("toast", false);
}

    public void IntializeAds()
    {
        Advertisement.Initialize(appID, false);
    }

    public void RewardPlayer()
    {
        PlayerPrefs.SetInt("ca", PlayerPrefs.GetInt("ca") + 200);
        coinText.text = PlayerPrefs.GetInt("ca").ToString();


        // Each achievement is guarded by a preference key, and that key is written only inside the
        // report callback, whether or not success is true. Both thresholds can fire on one reward:
        // 4900 + 200 = 5100 reports CoinedIt but not Jackpot, while a first reward reaching 20000
        // reports both.
        if (PlayerPrefs.GetInt("ca") >= 20000 && !PlayerPrefs.HasKey("Jackpot") && Social.localUser.authenticated == true)
        { 
         Social.ReportProgress(ClassplayService.achievement_jackpot, 100, (bool success) =>
            {
                PlayerPrefs.SetInt("Jackpot", 1);
                 PlayerPrefs.Save();
             });
        }

        if (PlayerPrefs.GetInt("ca") >= 5000 && !PlayerPrefs.HasKey("CoinedIt") && Social.localUser.authenticated == true)
        {
            Social.ReportProgress(ClassplayService.achievement_coined_it, 100, (bool success) =>
             {
                PlayerPrefs.SetInt("CoinedIt", 1);
                 PlayerPrefs.Save();
            });
        }
    }

   
}
