/*
 * Runs one timed special offer kept in PlayerPrefs: OFFER_AVAIL marks it live, OFFER_START holds
 * its start time as text and OFFER_DUR holds its length in hours. Start resumes a saved offer or
 * creates a new one. Update counts down each frame, writes an hh:mm:ss label and ends the offer
 * once the whole hours elapsed reach the duration. F10 ends the current offer by hand.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpecialOffer : MonoBehaviour
{
    /// <summary>
    /// Gates the countdown in Update and the creation in CreateOffer; DestroyLastOffer clears it.
    /// </summary>
    private bool anyOffersCurrently = false;

    [Tooltip("The UI to be shown when there is an offer available")]
    public Text offerTimeLeftText;

    DateTime offerStartTime;
    public int offerDurationHours;

    public string specialOfferBike;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("OFFER_AVAIL") == 1)
        {
            anyOffersCurrently = true;
            CheckForLastOffer();
        }
        else
        {
            CreateOffer();
        }
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F10))
        {
            if (anyOffersCurrently)
            {
                DestroyLastOffer();
            }
            else
            {
                Debug.Log("NO OFFERS TO DESTROY!");
            }
        }

        if (anyOffersCurrently == false)
            return;



        DateTime endTime = DateTime.Now;
        TimeSpan offerTimeSpan = endTime.Subtract(offerStartTime);

        // Elapsed time is truncated to whole hours. With a 24-hour offer, 23.9 hours elapsed keeps
        // it running and 24.0 ends it.
        if ((int)offerTimeSpan.TotalHours >= offerDurationHours)
        {
            DestroyLastOffer();
        }
        else
        {
            // One hour is subtracted because the partial hour shows as minutes and seconds. For a
            // 24-hour offer with 1h 20m 5s elapsed, the label reads 22:39:54.
            int hoursLeft = offerDurationHours - (int)offerTimeSpan.TotalHours - 1;
            string timeLeftH = string.Empty;

            int minutesLeft = 59 - offerTimeSpan.Minutes;
            string timeLeftM = string.Empty;

            int secondsLeft = 59 - offerTimeSpan.Seconds;
            string timeLeftS = string.Empty;

            if (hoursLeft >= 10)
            {
                timeLeftH = hoursLeft.ToString();
            }
            else
            {
                timeLeftH = "0" + hoursLeft.ToString();
            }

            if (minutesLeft >= 10)
            {
                timeLeftM = minutesLeft.ToString();
            }
            else
            {
                timeLeftM = "0" + minutesLeft.ToString();
            }

            if (secondsLeft >= 10)
            {
                timeLeftS = secondsLeft.ToString();
            }
            else
            {
                timeLeftS = "0" + secondsLeft.ToString();
            }

            offerTimeLeftText.text = timeLeftH + ":" + timeLeftM + ":" + timeLeftS;
        }
    }

    void CreateOffer()
    {
        if (anyOffersCurrently == false)
        {
            anyOffersCurrently = true;
            offerStartTime = DateTime.Now;

            // Saved with DateTime's default string format for the current culture, and
            // CheckForLastOffer parses it back with Convert.ToDateTime.
            PlayerPrefs.SetString("OFFER_START", offerStartTime.ToString());
            Debug.Log("Created a new offer at : " + offerStartTime);
            PlayerPrefs.SetInt("OFFER_AVAIL", 1);

            // The integer Range excludes its maximum, so the picker is 1 to 6 and the duration is
            // 12 to 72 hours in steps of 12.
            int randomHoursPicker = UnityEngine.Random.Range(1, 7);
            Debug.Log("The offer was created for duration of " + (randomHoursPicker * 12) + " hours");
            offerDurationHours = 12 * randomHoursPicker;
            PlayerPrefs.SetInt("OFFER_DUR", (12 * randomHoursPicker));
        }
    }

    void CheckForLastOffer()
    {
        Debug.Log("Found an old offer!");
        offerDurationHours = PlayerPrefs.GetInt("OFFER_DUR");

        string startTimeString = PlayerPrefs.GetString("OFFER_START");
        offerStartTime = Convert.ToDateTime(startTimeString);

        // An offer that expired while the game was closed ends here, so no countdown runs; a new
        // offer is created only on a later Start.
        if ((int)DateTime.Now.Subtract(offerStartTime).TotalHours >= offerDurationHours)
        {
            DestroyLastOffer();
        }
    }

    public void DestroyLastOffer()
    {
        // Only clears the live flags; OFFER_START and OFFER_DUR stay until CreateOffer overwrites
        // them.
        anyOffersCurrently = false;
        PlayerPrefs.SetInt("OFFER_AVAIL", 0);
    }
}
