using UnityEngine;

/// <summary>
/// Holds two inspector references and has no runtime logic.
/// </summary>
public class ExitImgChange : MonoBehaviour
{
    public GameObject ExitAds1;
    public GameObject ExitAds2;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
