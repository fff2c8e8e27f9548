/*
 * Drives the special offer sheet and its congratulations sheet. Each sheet is a TweenPosition
 * played forward to open and reversed to close, with a backdrop toggled alongside. Update polls
 * IAPScript's static OfferCongrats flag, opens the congratulations sheet and clears the flag. The
 * four public methods open and close the two sheets.
 */
using UnityEngine;

public class offer_sheet : MonoBehaviour
{
    public TweenPosition Offersheet;
    public TweenPosition OffersheetCongts;
    public GameObject SpecialOfferBox;
    public GameObject OfferSheetBlackPage;
    public GameObject OfferSheetProp;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        if (IAPScript.OfferCongrats == true)
        {
            OffersheetCongts.PlayForward();
            OfferSheetBlackPage.SetActive(true);
            IAPScript.OfferCongrats = false;
        }

        // While "OfferPromp" is 1, the offer box and prop are hidden again every frame, so turning
        // them on elsewhere does not last.
        if (PlayerPrefs.GetInt("OfferPromp") == 1)


        {
            SpecialOfferBox.SetActive(false);
            OfferSheetProp.SetActive(false);

        }

    }

    public void OfferSheet()
    {
        OfferSheetBlackPage.SetActive(true);
        Offersheet.PlayForward();
    }

    public void OfferSheetCross()
    {
        Offersheet.PlayReverse();
        OfferSheetBlackPage.SetActive(false);
    }
    public void OfferSheetCongrats()
    {

        OffersheetCongts.PlayForward();
        OfferSheetBlackPage.SetActive(true);
    }

    public void OfferSheetCongratsCross()
    {

        OffersheetCongts.PlayReverse();
        OfferSheetBlackPage.SetActive(false);
        SpecialOfferBox.SetActive(false);
        OfferSheetProp.SetActive(false);
    }


}
