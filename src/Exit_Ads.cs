/*
 * Shows five server-supplied ad images on the exit screen and reports which one was clicked. Start
 * reuses any sprites and creative ids held by the Sprite_Saver singleton, then posts device
 * details to phpURLUserData. WaitForUserData reads gameId from that reply, and ContinueSendingData
 * then posts it to UrlGetCampaign unless all five sprites are cached. WaitForCampaigns takes a
 * creative id, an image URL and a link URL from each of the first five reply entries, stores ids
 * and links in Sprite_Saver, and starts one download per image, which caches and displays the
 * sprite. GetClickCount posts the creative id chosen by MenuManager.rang.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using SimpleJSON;

public class Exit_Ads : MonoBehaviour
{

    [Header("Insert PHP URL For User Data!")]
    public string phpURLUserData;

    [Header("Insert URL For Get Campaign")]
    public string UrlGetCampaign;

    [Header("Insert URL For Get Click Count")]
    public string UrlGetClickCount;

    /// <summary>
    /// Set from the user-data reply; when that request fails it keeps its Inspector value, and
    /// ContinueSendingData calls ToString on it, so it must not be null by then.
    /// </summary>
    public string gameid;

    /// <summary>
    /// Slot n pairs with adsImgn and with rang value n in GetClickCount; filled from Sprite_Saver
    /// in Start or from index 4 of campaign entry n-1.
    /// </summary>
    public string Creativeid_1;
    public string Creativeid_2;
    public string Creativeid_3;
    public string Creativeid_4;
    public string Creativeid_5;

    

    /// <summary>
    /// Image addresses from index 5 of each campaign entry; downloadImgN reads its own field rather
    /// than its argument, so the field must be set before that coroutine starts.
    /// </summary>
    public string imageurl1;
    public string imageurl2;
    public string imageurl3;
    public string imageurl4;
    public string imageurl5;

    /// <summary>
    /// Click-through addresses from index 3 of each entry, copied to Sprite_Saver s1Link to s5Link;
    /// nothing else in this class reads them.
    /// </summary>
    public string imageLinkUrl1;
    public string imageLinkUrl2;
    public string imageLinkUrl3;
    public string imageLinkUrl4;
    public string imageLinkUrl5;

    /// <summary>
    /// Each downloaded or cached sprite n is shown on adsImgn.
    /// </summary>
    public Image adsImg1;
    public Image adsImg2;
    public Image adsImg3;
    public Image adsImg4;
    public Image adsImg5;


    /// <summary>
    /// Its rang value, expected 1 to 5, selects which creative id GetClickCount reports.
    /// </summary>
    public MenuManager Uicont;


    public void Start()
    {
        // Cached sprites and creative ids are reused; once all five sprites are kept,
        // ContinueSendingData skips the campaign request, so images download once per Sprite_Saver
        // lifetime.
        if (Sprite_Saver._Instance.s1 != null)
        {
            // Only s1 is tested, so any of s2 to s5 that is still null is assigned as null here;
            // ContinueSendingData then requests the campaign again because one of them is missing.
            adsImg1.sprite = Sprite_Saver._Instance.s1;
            adsImg2.sprite = Sprite_Saver._Instance.s2;
            adsImg3.sprite = Sprite_Saver._Instance.s3;
            adsImg4.sprite = Sprite_Saver._Instance.s4;
            adsImg5.sprite = Sprite_Saver._Instance.s5;
            Creativeid_1 = Sprite_Saver._Instance.s1Creativeid;
            Creativeid_2 = Sprite_Saver._Instance.s2Creativeid;
            Creativeid_3 = Sprite_Saver._Instance.s3Creativeid;
            Creativeid_4 = Sprite_Saver._Instance.s4Creativeid;
            Creativeid_5 = Sprite_Saver._Instance.s5Creativeid;
        }


        Debug.Log("Trying to push user data to server");
        WWWForm form = new WWWForm();

        string apiKey = "YOUR_API_KEY";
        string deviceid = SystemInfo.deviceUniqueIdentifier;
        string devicemodel = SystemInfo.deviceModel;
        string ramsize = SystemInfo.systemMemorySize.ToString();
        string osversion = SystemInfo.operatingSystem;
        // The user type is always sent as the fixed value "1".
        string usertype = "1";

        form.AddField("apiKey", apiKey);
        form.AddField("deviceId", deviceid);
        form.AddField("deviceName", devicemodel);
        form.AddField("ramSize", ramsize);
        form.AddField("osVersion", osversion);
        form.AddField("userType", usertype);

        // The response is handled in WaitForUserData, which reads gameId from it before the
        // campaign request is built.
        WWW www = new WWW(phpURLUserData, form);
        StartCoroutine(WaitForUserData(www));
    }

    IEnumerator WaitForUserData(WWW www)
    {
        // WWW is a yield instruction, so the coroutine resumes only once the request has finished,
        // successfully or not.
        yield return www;

        // check for errors
        if (www.error == null)
        {
            Debug.Log("No Errors Here ! " + www.text);

            var N = JSON.Parse(www.text);
            // The reply is expected to be a JSON object with a gameId member.
            gameid = N["gameId"];

            
        }
        else
        {
            Debug.Log("Some Errors Here !" + www.error);
        }
        // Runs on success and on error alike, so the campaign request is still sent after a failed
        // user-data post, using whatever gameid already holds.
        ContinueSendingData();
    }
    void ContinueSendingData()
    {
        WWWForm form = new WWWForm();

        // The platform is sent as "android" whatever device runs the game.
        string requestFrom = "android";

        form.AddField("gameId", gameid.ToString());
        form.AddField("requestFrom", requestFrom);
        // Skipped only when all five sprites are cached; the Creativeid fields then come from
        // Sprite_Saver.
        if (Sprite_Saver._Instance.s1 == null || Sprite_Saver._Instance.s2 == null || Sprite_Saver._Instance.s3 == null
            || Sprite_Saver._Instance.s4 == null || Sprite_Saver._Instance.s5 == null)
        {
            Debug.Log("Downloaded Exit Ads");
            WWW www = new WWW(UrlGetCampaign, form);
            StartCoroutine(WaitForCampaigns(www));
        }

    }

    IEnumerator WaitForCampaigns(WWW www)
    {

        yield return www;

        // check for errors
        if (www.error == null)
        {
            Debug.Log("No Errors Here---- ! " + www.text);

            var N = JSON.Parse(www.text);
            // The reply is read as an array of at least five entries, each indexed by position: 3
            // is the link, 4 the creative id, 5 the image URL. SimpleJSON's ToString gives a
            // string node in JSON form, quotes included, which the blocks below strip.
            Creativeid_1 = N[0][4].ToString();
            Creativeid_2 = N[1][4].ToString();
            Creativeid_3 = N[2][4].ToString();
            Creativeid_4 = N[3][4].ToString();
            Creativeid_5 = N[4][4].ToString();

           

            imageurl1 = N[0][5].ToString();
            imageurl2 = N[1][5].ToString();
            imageurl3 = N[2][5].ToString();
            imageurl4 = N[3][5].ToString();
            imageurl5 = N[4][5].ToString();

            imageLinkUrl1= N[0][3].ToString();
            imageLinkUrl2 = N[1][3].ToString();
            imageLinkUrl3 = N[2][3].ToString();
            imageLinkUrl4= N[3][3].ToString();
            imageLinkUrl5 = N[4][3].ToString();

            if (Creativeid_1 != null)
            {
                
                // Removes the first character, then the last: "\"abc\"" (length 5) becomes "abc\""
                // via Substring(1, 4), then "abc" via Substring(0, 3).
                Creativeid_1 = Creativeid_1.Substring(1, Creativeid_1.Length - 1);
                Creativeid_1 = Creativeid_1.Substring(0, Creativeid_1.Length - 1);
                // Stored in Sprite_Saver so a later Start can restore the id without asking the
                // server again.
                Sprite_Saver._Instance.s1Creativeid = Creativeid_1;
                
            }
            if (Creativeid_2 != null)
            {
                
                Creativeid_2 = Creativeid_2.Substring(1, Creativeid_2.Length - 1);
                Creativeid_2 = Creativeid_2.Substring(0, Creativeid_2.Length - 1);
                Sprite_Saver._Instance.s2Creativeid = Creativeid_2;
               
            }
            if (Creativeid_3 != null)
            {
       
                Creativeid_3 = Creativeid_3.Substring(1, Creativeid_3.Length - 1);
                Creativeid_3 = Creativeid_3.Substring(0, Creativeid_3.Length - 1);
                Sprite_Saver._Instance.s3Creativeid = Creativeid_3;
            }
            if (Creativeid_4 != null)
            {
                
                Creativeid_4 = Creativeid_4.Substring(1, Creativeid_4.Length - 1);
                Creativeid_4 = Creativeid_4.Substring(0, Creativeid_4.Length - 1);
                Sprite_Saver._Instance.s4Creativeid = Creativeid_4;
            }
            if (Creativeid_5 != null)
            {
               
                Creativeid_5 = Creativeid_5.Substring(1, Creativeid_5.Length - 1);
                Creativeid_5 = Creativeid_5.Substring(0, Creativeid_5.Length - 1);
                Sprite_Saver._Instance.s5Creativeid = Creativeid_5;
            }

            // Links are stripped of their quotes the same way as the creative ids.
            if (imageLinkUrl1!=null)
            {
                imageLinkUrl1 = imageLinkUrl1.Substring(1, imageLinkUrl1.Length - 1);
                imageLinkUrl1 = imageLinkUrl1.Substring(0, imageLinkUrl1.Length - 1);
                // Links are kept in Sprite_Saver next to the sprites so they outlive this
                // component, as the Creativeid fields are.
                Sprite_Saver._Instance.s1Link = imageLinkUrl1;
                print("imageLinkUrl1"+ imageLinkUrl1);
            }
            if (imageLinkUrl2 != null)
            {
                imageLinkUrl2= imageLinkUrl2.Substring(1, imageLinkUrl2.Length - 1);
                imageLinkUrl2 = imageLinkUrl2.Substring(0, imageLinkUrl2.Length - 1);
                Sprite_Saver._Instance.s2Link = imageLinkUrl2;
                print("imageLinkUrl2" + imageLinkUrl2);
            }
            if (imageLinkUrl3 != null)
            {
                imageLinkUrl3 = imageLinkUrl3.Substring(1, imageLinkUrl3.Length - 1);
                imageLinkUrl3 = imageLinkUrl3.Substring(0, imageLinkUrl3.Length - 1);
                Sprite_Saver._Instance.s3Link = imageLinkUrl3;
                print("imageLinkUrl3" + imageLinkUrl3);
            }
            if (imageLinkUrl4 != null)
            {
                imageLinkUrl4 = imageLinkUrl4.Substring(1, imageLinkUrl4.Length - 1);
                imageLinkUrl4 = imageLinkUrl4.Substring(0, imageLinkUrl4.Length - 1);
                Sprite_Saver._Instance.s4Link = imageLinkUrl4;
                print("imageLinkUrl4" + imageLinkUrl4);
            }
            if (imageLinkUrl5 != null)
            {
                imageLinkUrl5 = imageLinkUrl5.Substring(1, imageLinkUrl5.Length - 1);
                imageLinkUrl5 = imageLinkUrl5.Substring(0, imageLinkUrl5.Length - 1);
                Sprite_Saver._Instance.s5Link = imageLinkUrl5;
                print("imageLinkUrl5" + imageLinkUrl5);
            }

            // Each URL is stripped before its download starts; the five downloads run as separate
            // coroutines and can finish in any order.
            if (imageurl1 != null)
            {
                imageurl1 = imageurl1.Substring(1, imageurl1.Length - 1);
                imageurl1 = imageurl1.Substring(0, imageurl1.Length - 1);
                Debug.Log (imageurl1);

                StartCoroutine(downloadImg1(imageurl1));
            }
            if (imageurl2 != null)
            {
                imageurl2 = imageurl2.Substring(1, imageurl2.Length - 1);
                imageurl2 = imageurl2.Substring(0, imageurl2.Length - 1);
                Debug.Log (imageurl2);
                StartCoroutine(downloadImg2(imageurl2));
            }
            if (imageurl3 != null)
            {
                imageurl3 = imageurl3.Substring(1, imageurl3.Length - 1);
                imageurl3 = imageurl3.Substring(0, imageurl3.Length - 1);
                Debug.Log (imageurl3);
                StartCoroutine(downloadImg3(imageurl2));
            }
            if (imageurl4 != null)
            {
                imageurl4 = imageurl4.Substring(1, imageurl4.Length - 1);
                imageurl4 = imageurl4.Substring(0, imageurl4.Length - 1);
                Debug.Log (imageurl4);
                StartCoroutine(downloadImg4(imageurl4));
            }
            if (imageurl5 != null)
            {
                imageurl5 = imageurl5.Substring(1, imageurl5.Length - 1);
                imageurl5 = imageurl5.Substring(0, imageurl5.Length - 1);
                Debug.Log (imageurl5);
                StartCoroutine(downloadImg5(imageurl5));
            }


           

            
        }
        else
        {
            Debug.Log("Some Errors Here !" + www.error);
        }

    }
    /// <summary>
    /// Sends a click report for the ad slot in Uicont.rang; a rang outside 1 to 5 adds no fields,
    /// and the form is posted anyway.
    /// </summary>
    public void GetClickCount()
    {

        WWWForm form = new WWWForm();

        string requestFrom = "android";

        // The values tested are mutually exclusive, so at most one creativeId field is added even
        // without else branches.
        if (Uicont.rang == 1)
        {
            form.AddField("creativeId", Creativeid_1);
            form.AddField("requestFrom", requestFrom);
        }
        if (Uicont.rang == 2)
        {
            form.AddField("creativeId", Creativeid_2);
            form.AddField("requestFrom", requestFrom);
        }
        if (Uicont.rang == 3)
        {
            form.AddField("creativeId", Creativeid_3);
            form.AddField("requestFrom", requestFrom);
        }
        if (Uicont.rang == 4)
        {
            form.AddField("creativeId", Creativeid_4);
            form.AddField("requestFrom", requestFrom);
        }
        if (Uicont.rang == 5)
        {
            form.AddField("creativeId", Creativeid_5);
            form.AddField("requestFrom", requestFrom);
        }


        // The reply is handled in WaitForClickCount.
        WWW www = new WWW(UrlGetClickCount, form);
        StartCoroutine(WaitForClickCount(www));


    }

    /// <summary>
    /// The server reply is only logged; no state in this class changes on success or failure.
    /// </summary>
    IEnumerator WaitForClickCount(WWW www)
    {
        yield return www;

        // check for errors
        if (www.error == null)
        {
            Debug.Log("No Errors Here click ! " + www.text);

            
        }
        else
        {
            Debug.Log("Some Errors Here click !" + www.error);
        }

    }

    /// <summary>
    /// Downloads imageurl1 into a texture, wraps it in a sprite, caches it in Sprite_Saver and
    /// shows it on adsImg1.
    /// </summary>
    IEnumerator downloadImg1(string url)
    {

        // A 1x1 placeholder that LoadImageIntoTexture resizes to the downloaded image's
        // dimensions.
        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(imageurl1);

        yield return www;
        // A failed download caches no sprite, so a later Start requests the ads again.
        if (www.error != null)
        {
            yield break;
        }
        www.LoadImageIntoTexture(texture);

        // The rect covers the whole texture and the pivot (0.5, 0.5) is its centre, so a 300x250
        // image gives a 300x250 sprite centred on its own middle.
        Sprite s1 =  Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        // The sprite is cached before being displayed, so the next Start can show it without a new
        // download.
        Sprite_Saver._Instance.s1 = s1;
        if (texture != null)
        {
            adsImg1.sprite = s1;
        }



    }

    /// <summary>
    /// Same steps as downloadImg1, for imageurl2, Sprite_Saver.s2 and adsImg2.
    /// </summary>
    IEnumerator downloadImg2(string url)
    {

        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(imageurl2);

        yield return www;
        // On error nothing is cached, so a later ContinueSendingData sees s2 missing and asks for
        // the campaign again.
        if (www.error != null)
        {
            yield break;
        }
        www.LoadImageIntoTexture(texture);

        Sprite s2 = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        Sprite_Saver._Instance.s2 = s2;
        if (texture != null)
        {
            adsImg2.sprite = s2;
        }



    }

    /// <summary>
    /// Same steps as downloadImg1, for imageurl3, Sprite_Saver.s3 and adsImg3.
    /// </summary>
    IEnumerator downloadImg3(string url)
    {

        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(imageurl3);

        yield return www;
        // A failed download leaves s3 null, which makes the next campaign check request the ads
        // again.
        if (www.error != null)
        {
            yield break;
        }
        www.LoadImageIntoTexture(texture);

        Sprite s3 = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        Sprite_Saver._Instance.s3 = s3;
        if (texture != null)
        {
            adsImg3.sprite = s3;
        }



    }

    /// <summary>
    /// Same steps as downloadImg1, for imageurl4, Sprite_Saver.s4 and adsImg4.
    /// </summary>
    IEnumerator downloadImg4(string url)
    {

        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(imageurl4);

        yield return www;
        // A failed download leaves s4 null, which makes the next campaign check request the ads
        // again.
        if (www.error != null)
        {
            yield break;
        }
        www.LoadImageIntoTexture(texture);

        Sprite s4 = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        Sprite_Saver._Instance.s4 = s4;
        if (texture != null)
        {
            adsImg4.sprite = s4;
        }



    }

    /// <summary>
    /// Same steps as downloadImg1, for imageurl5, Sprite_Saver.s5 and adsImg5.
    /// </summary>
    IEnumerator downloadImg5(string url)
    {

        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(imageurl5);

        yield return www;
        // A failed download leaves s5 null, which makes the next campaign check request the ads
        // again.
        if (www.error != null)
        {
            yield break;
        }
        www.LoadImageIntoTexture(texture);

        Sprite s5 = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        // Once all five downloads have cached their sprites, later instances skip the campaign
        // request altogether.
        Sprite_Saver._Instance.s5 = s5;
        if (texture != null)
        {
            adsImg5.sprite = s5;
        }



    }










}
