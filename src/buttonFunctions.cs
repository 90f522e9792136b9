/*
 * Public no-argument handlers that a UI button can call; showHzap only logs a message, and
 * showadmobInt logs and then spawns a copy of the assigned admobInt object.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonFunctions : MonoBehaviour
{
    public GameObject admobInt;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void showHzap()
    {
        print("hzzp");
    }
    public void showadmobInt()
    {
        print("interstitial");
        // Each call creates another instance of admobInt; nothing in this class destroys it.
        Instantiate(admobInt);
    }
    public void bannerAd()
    {

    }
    // Ads 
    public void ShowAdBuddiz()
    {

    }
    public void ShowUnityADs()
    {

    }
    public void ShowStartAppInterstitial()
    {

    }
    public void ShowADmobBanner()
    {

    }
    public void HideAdmobBanner()
    {

    }


}
