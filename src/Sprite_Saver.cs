using UnityEngine;

/// <summary>
/// Keeps the exit ads' sprites, links and creative ids across scene loads, so they are downloaded
/// once.
/// </summary>
public class Sprite_Saver : MonoBehaviour
{
    public static Sprite_Saver _Instance;

    public Sprite s1;
    public Sprite s2;
    public Sprite s3;
    public Sprite s4;
    public Sprite s5;

    public string s1Link;
    public string s2Link;
    public string s3Link;
    public string s4Link;
    public string s5Link;

    public string s1Creativeid;
    public string s2Creativeid;
    public string s3Creativeid;
    public string s4Creativeid;
    public string s5Creativeid;

    void Awake()
    {
        // Keeps one instance across scenes; a copy created by a later scene load destroys itself.
        if (Sprite_Saver._Instance == true)
        {
            DestroyImmediate(this.gameObject);
        }
        else
        {
            DontDestroyOnLoad(this.gameObject);
            Sprite_Saver._Instance = this;
        }
    }
}
