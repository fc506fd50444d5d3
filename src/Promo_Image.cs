/*
 * Rotates through promoted apps: PromoLinks stores parallel store and image link arrays, and each
 * showPopUp takes the next pair and activates the pop-up; before PromoLinks it does nothing.
 */
using UnityEngine;

public class Promo_Image : MonoBehaviour
{
    public static Promo_Image ins;
    public GameObject popUp;
    public string[] storeLinks, imgLinks;
    public string storeLink, imgLink;
    int next;

    void Awake() => ins = this;
    public void PromoLinks(string[] storeLinks, string[] imgLinks)
    {
        this.storeLinks = storeLinks;
        this.imgLinks = imgLinks;
    }
    public void showPopUp()
    {
        if (storeLinks == null) return;
        // With two links, successive calls pick 0, 1, 0.
        int app = next++ % storeLinks.Length;
        storeLink = storeLinks[app];
        imgLink = imgLinks[app];
        popUp.SetActive(true);
    }
    public void destroyPopUp() => popUp.SetActive(false);
}
