using UnityEngine;

public class MenuManager : MonoBehaviour
{
    public int rang;
    public Exit_Ads exitAds;

    /// <summary>
    /// Exit ad button N calls this with N: the click is reported and the ad's link opened.
    /// </summary>
    public void ExitAdClick(int adNumber)
    {
        rang = adNumber;
        exitAds.GetClickCount();
        string[] links = { Sprite_Saver._Instance.s1Link, Sprite_Saver._Instance.s2Link, Sprite_Saver._Instance.s3Link, Sprite_Saver._Instance.s4Link, Sprite_Saver._Instance.s5Link };
        Application.OpenURL(links[adNumber - 1]);
    }
}
