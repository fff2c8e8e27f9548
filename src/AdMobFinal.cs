using UnityEngine;

/// <summary>
/// Lives across scene loads and remembers whether the startup splash was already shown.
/// </summary>
public class AdMobFinal : MonoBehaviour
{
    public static AdMobFinal admob_AdsInstance;
    public bool startupAdShown = false;

    void Awake()
    {
        // Keeps one instance across scenes; a copy created by a later scene load destroys itself.
        if (AdMobFinal.admob_AdsInstance == true)
        {
            DestroyImmediate(this.gameObject);
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);
            AdMobFinal.admob_AdsInstance = this;
        }
    }
}
