/*
 * Shows a congratulations panel when IAPScript's static GetcoinsCongrats flag is raised. Update
 * polls the flag every frame, shows the backdrop, plays the tween forward and clears the flag, so
 * the panel plays once per raise.
 */
using UnityEngine;

public class GotPoint_sheet : MonoBehaviour
{
    public TweenPosition GotpointsCongts;
    public GameObject OfferSheetBlackPage_store;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (IAPScript.GetcoinsCongrats == true)
        {
            OfferSheetBlackPage_store.SetActive(true);
            GotpointsCongts.PlayForward();
            IAPScript.GetcoinsCongrats = false;
        }
    }

    public void GotPointsCross()
    {
        OfferSheetBlackPage_store.SetActive(false);
        GotpointsCongts.PlayReverse();
    }

}
