/*
 * While its object is active, shows a promo popup and the banner selected by BanerArgue, removing
 * both on disable; a missing Promo_Image is ignored and AdsSequence.instance is checked before
 * use.
 */
using UnityEngine;

public class ShowNativeBanner : MonoBehaviour
{
    [SerializeField]
    int BanerArgue;
    public void OnEnable()
    {
        try
        {
            Promo_Image.ins.showPopUp();
        }
        catch { }
        if (AdsSequence.instance)
        {
            AdsSequence.instance.ShowBannerAds(BanerArgue);
        }
        
    }
    public void OnDisable()
    {
        try
        {
              Promo_Image.ins.destroyPopUp();
        }
        catch { }
        if (AdsSequence.instance)
        {
            AdsSequence.instance.DestroyBannerAds();
        }
        
        
    }
}
