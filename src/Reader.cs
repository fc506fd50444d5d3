/*
 * Reads ad configuration at startup: when the device has carrier or local network reachability, a
 * coroutine downloads an XML document from a fixed URL and parses it into the static xmlObj.
 * getIDs then reads each IDs element and passes its data on. Comma-split placement lists go to
 * AdsSequence.instance, as does an array of network identifiers, and promo links go to
 * Promo_Image. Without a network connection only the NoInternet flag is set. A download or parse
 * failure falls back to the AdsSequence offline initializers instead.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using UnityEngine;

public class Reader : MonoBehaviour
{
    string url;
    static XElement xmlObj;
    /// <summary>
    /// getIDs writes thirteen identifiers to indices 0 to 12; the last two slots stay null.
    /// </summary>
    string[] Adids;
    void Start()
    {
        
        seturl();
        // The request coroutine pauses at its first yield, so getIDs runs on a later frame and
        // this allocation still precedes it.
        Adids = new string[15];

    }
    void Update()
    {
        
    }
    void seturl()
    {
        url = "http://ads.example/AdsXML/com.example.multi.panther.hero.crime.city.xml";

        // Any other reachability state skips the download entirely.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
            Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            SendRequest();
            AdsSequence.instance.NoInternet = false;
        }
        else
        {
            Debug.Log("Internet Not Available...");
            AdsSequence.instance.NoInternet = true;
        }

        
    }

    public void SendRequest()
    {
        StartCoroutine(WaitForRequest(new WWW(url)));
    }
    IEnumerator WaitForRequest(WWW www)
    {
        
        yield return www;
        string error = www.error;

        if (error == null)
        {
            print(www.text);

            try
            {
                xmlObj = XElement.Load(XmlReader.Create(new StringReader(www.text)));

                getIDs();
            }
            catch (Exception e) { error = e.Message; }
        }
        // This runs for a download error and for any exception from parsing or from getIDs, so a
        // missing attribute partway through getIDs still triggers the offline initializers after
        // some online ones already ran.
        if (error != null)
        {
            print("Error");
            AdsSequence.instance.InspectorInterstitialAdsInit_Withoutnet();
            AdsSequence.instance.InspectorRewardAdsInit_Withoutnet();
            AdsSequence.instance.AdsIdsInit_withoutNet();
        }
        www.Dispose();
    }

    void getIDs()
    {
        print(xmlObj.Elements("IDs"));
        foreach (var IDS in xmlObj.Elements("IDs"))
        {


            // A missing storeLink or imgLinks attribute is swallowed here, unlike the attributes
            // below, which abort the loop.
            try
            {
                string[] storeLinks = IDS.Attribute("storeLink").Value.Split(',');
                string[] imgLinks = IDS.Attribute("imgLinks").Value.Split(',');
                Promo_Image.ins.PromoLinks(storeLinks, imgLinks);

            }
            catch { }


            // Each placement attribute is a comma-separated list; the second argument picks the
            // slot: 0, 1, 2 and 4 for interstitials, 3 for rewarded.
            var MainMenu = IDS.Attribute("MainMenu").Value.Split(',');
            AdsSequence.instance.InspectorInterstitialAdsInit(MainMenu, 0);//Inter


            var OnSuccess = IDS.Attribute("OnSuccess").Value.Split(',');
            AdsSequence.instance.InspectorInterstitialAdsInit(OnSuccess, 1);//Inter


            var OnFailure = IDS.Attribute("OnFailure").Value.Split(',');
            AdsSequence.instance.InspectorInterstitialAdsInit(OnFailure, 2);//Inter
            

            var LoadingScene = IDS.Attribute("LoadingScene1").Value.Split(',');
            AdsSequence.instance.InspectorInterstitialAdsInit(LoadingScene, 4);//Inter


            var onReward = IDS.Attribute("onReward").Value.Split(',');
            AdsSequence.instance.InspectorRewardAdsInit(onReward, 3);//Reward

            print(IDS.Attribute("AdmobInterstitialAdUnitID").Value);
            Adids[0] = IDS.Attribute("AdmobInterstitialAdUnitID").Value;
            Adids[1] = IDS.Attribute("AdmobRewardedVideoAdUnitID").Value;
            Adids[2] = IDS.Attribute("AdmobBannerAdUnitID").Value;
            Adids[3] = IDS.Attribute("AdmobNativeAdUnitID").Value;
            Adids[4] = IDS.Attribute("ApplovinID").Value;
            Adids[5] = IDS.Attribute("UnityadsAppID").Value;
            Adids[6] = IDS.Attribute("StartappApplicationId").Value;
            Adids[7] = IDS.Attribute("FacebookInterstitialUnitId").Value;
            Adids[8] = IDS.Attribute("FacebookRewardedUnitId").Value;
            Adids[9] = IDS.Attribute("FacebookNativeId").Value;
            Adids[10] = IDS.Attribute("FacebookBannerId").Value;
            Adids[11] = IDS.Attribute("ChartboostAppID").Value;
            Adids[12] = IDS.Attribute("ChartboostAppSignature").Value;
            AdsSequence.instance.AdsIdsInit(Adids);

        }
    }
}
