/*
 * Keeps the splash screen visible only on the first Start that finds AdMobFinal's startupAdShown
 * false, and hides it at once on every later Start. Update hides it after ten seconds, or sooner
 * once a rewarded video is ready.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.Advertisements;

public class StartPromp : MonoBehaviour
{
     
	public GameObject splashScreen;
	float timer = 10f;
	// Use this for initialization
	void Start()
	{
        
            if (AdMobFinal.admob_AdsInstance.startupAdShown == false)
            {
                AdMobFinal.admob_AdsInstance.startupAdShown = true;
            }
            else
            {
			  splashScreen.SetActive(false);

        }

	}

	// Update is called once per frame
	void Update()
	{
      //spashScreen active on  10 sec
		if (timer >= 0) {
			timer = timer - Time.deltaTime;
		}
		if (timer <= 0f) {
			splashScreen.SetActive (false);
			timer = 0;

		}

        if (Advertisement.IsReady("rewardedVideo") && splashScreen != null)
        {
          splashScreen.SetActive(false);  
        }

    }

}
