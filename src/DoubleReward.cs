/*
 * Initializes Unity Ads with its own app id and, on click, shows the rewarded video. Only a
 * finished view rewards, and the reward sets the DoubleCoins preference to 1 only when it is 0 or
 * unset, since GetInt returns 0 for a missing key.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class DoubleReward : MonoBehaviour
{
    string appID = "1367278";
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void IntializeAds()
    {
        Advertisement.Initialize(appID, false);
    }
    public void DoubleReward_click()
    {
      // When no rewarded video is ready the click does nothing, with no message or retry.
      if (Advertisement.IsReady("rewardedVideo"))
        {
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


        }

    }



    public void RewardPlayer()
    {
        if (PlayerPrefs.GetInt("DoubleCoins") == 0)
        {

            PlayerPrefs.SetInt("DoubleCoins", 1);
        }

    }


}
