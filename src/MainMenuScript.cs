/*
 * Runs the main menu: it shows ads unless a stored remove-ads flag equals 1, routes button taps to
 * scene loading, feedback, more apps, purchase and restore actions, and opens an exit dialog on
 * Escape. Awake sets up the banner and loads an interstitial before Start wires the buttons, so
 * the interstitial can already be loaded when Escape later shows it. A successful purchase event
 * writes the flag, hides the remove-ads button and destroys the banner.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {
    public Camera HudCamera;
    public GameObject playButton;
    public GameObject moreappsButton;
    public GameObject feedbackButton;
    public GameObject removeAds;
    public GameObject restore;
    public GameObject exitDialog;
    public GameObject exitDialogYesButton;
    public GameObject exitDialogNoButton;
    RaycastHit hit;
    Ray myRay;

    void OnApplicationQuit() {
        Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
    }

    // Use this for initialization
    void Awake() {

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes this branch and
        // shows ads.
        if (PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) != 1) {
            Debug.Log("Ads Initilized");

            MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
            MoPubAds.showBanner();
            MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
           
        }

       
    }

    // Use this for initialization
    void Start() {

        // Each of these objects needs a DialogButton component, or GetComponent returns null and
        // the subscription throws.
        playButton.GetComponent<DialogButton>().TouchDown_Click_Event += PlayButton_OnClickListener;
        feedbackButton.GetComponent<DialogButton>().TouchDown_Click_Event += FeedbackButton_OnClickListener;
        moreappsButton.GetComponent<DialogButton>().TouchDown_Click_Event += MoreButton_OnClickListener;
        exitDialogYesButton.GetComponent<DialogButton>().TouchDown_Click_Event += Exit_YesButton_OnClickListener;
        exitDialogNoButton.GetComponent<DialogButton>().TouchDown_Click_Event += Exit_NoButton_OnClickListener;
        removeAds.GetComponent<DialogButton>().TouchDown_Click_Event += removeAds_OnClickListener;
        restore.GetComponent<DialogButton>().TouchDown_Click_Event += restore_OnClickListener;


        // Hides the remove-ads button for users who already bought it.
        if (PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) == 1)
        {
            removeAds.SetActive(false);
        }

        GoogleAnalyticsV4.getInstance().LogScreen("Main Menu");


    }


    void OnEnable() {


        // The subscription is paired with the removal in OnDisable, so the static event drops this
        // menu while it is disabled or destroyed.
        IAPPlugin.onPurchaseSuccessfullEvent += StoreSuccessfullEventListener;

    }


    void OnDisable() {


        IAPPlugin.onPurchaseSuccessfullEvent -= StoreSuccessfullEventListener;


    }

    void Update() {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // The interstitial is shown before the exit dialog opens.
            if (PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) != 1)
            {
                Debug.Log("Showing exit ad");
                MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
               
            }
            exitDialog.SetActive(true);
            Debug.Log("Exittttttttttttttttttttttttttt");
        }

    }

    public void PlayButton_OnClickListener(GameObject sender) {
        Debug.Log("playyyyy");
        Application.LoadLevel("Mode Selection");
    }

    public void MoreButton_OnClickListener(GameObject sender) {
        AGameUtils.moreAppsLink();
    }

    public void FeedbackButton_OnClickListener(GameObject sender) {
        SendFeedbackMail();
    }

    public void Exit_YesButton_OnClickListener(GameObject sender) {

        Application.Quit();


    }

    public void Exit_NoButton_OnClickListener(GameObject sender) {

        exitDialog.SetActive(false);

    }

    public void removeAds_OnClickListener(GameObject sender) {

        // This requires the flag to be exactly 0, not just other than 1 as Awake checks, so an
        // unset key passes but any other stored value skips the purchase.
        if (PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) == 0) {

            Debug.Log("Remove Ads called");
            IAPPlugin.BuyProduct(GameConstants.string_Tag_For_InApp_Remove_Ads_Preference);


        }

    }

    public void restore_OnClickListener(GameObject sender) {

        if (PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) == 0) {
            Debug.Log("restore called");

            IAPPlugin.RestorePurchases();

        }

    }

    /// <summary>
    /// The flag is set whatever sku_Id arrives, and Save writes it to disk at once rather than
    /// waiting for the application to quit.
    /// </summary>
    public void StoreSuccessfullEventListener(string sku_Id) {
        Debug.Log("StoreSuccessfullEventListener" + PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));

        PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag, 1);
        PlayerPrefs.Save();
        removeAds.SetActive(false);
        MoPubAds.destroyBanner();


    }

    //send feedback mail
    public void SendFeedbackMail() {		
		AGameUtils.SendFeedbackMail();
    }
}
