/*
 * Shows a brand-styled consent dialog on first launch and starts the ConsoliAds SDK once the
 * consent state is known. Start shows the dialog only while the "showConsent" PlayerPrefs flag is
 * 0, and picks sprites from the selected brand's enum value. If the dialog was already dismissed,
 * Start initializes ads with the stored consent. Yes hides the dialog, sets both flags and
 * initializes with consent true. openPrivacyPolicy sets only "showConsent", so "setConsent" stays
 * 0 unless Yes is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

public class ConsentScript : MonoBehaviour
{
    [Serializable]
    public enum brand {Pelderix, Nag, Titan, Pelvedor, Play, Melrovik, Vital, IxvoRio, Ids,TorsaLia,VelneNex}
    public brand selectedBrand;
    /// <summary>
    /// Indexed by the brand's enum value, so it needs one link per brand in declaration order; for
    /// example, Melrovik (5) reads element 5 and VelneNex (10) needs eleven entries.
    /// </summary>
    public string[] privacyPolicyLink;

    public GameObject dialog;
    public Image bg;
    public Image okButton;
    public Image privacyButton;

    public Sprite group1Dialog;
    public Sprite group2Dialog;
    public Sprite melrovikDialog;
    public Sprite theIxvoRioDialog;
    public Sprite pelderixDialog;

    public Sprite group1okButton;
    public Sprite group2okButton;
    public Sprite melrovikokButton;
    public Sprite IxvoRiookButton;
    public Sprite GssokButton;

    public Sprite group1privacyButton;
    public Sprite group2privacyButton;
    public Sprite melrovikprivacyButton;
    public Sprite ixvoRioprivacyButton;
    public Sprite GssprivacyButton;

    // Start is called before the first frame update
    void Start()
    {
        dialog.SetActive(showConsent());
        // GetHashCode on an enum returns its underlying int, so IntailizeDialog gets the brand's value.
        IntailizeDialog(selectedBrand.GetHashCode());
        // While the dialog is showing, ads are not initialized here; Yes does that instead.
        if(!showConsent())
        {
            //Initialize when consent seen
            ConsoliAds.Instance.initialize(getuserconsent());
            Debug.Log("Initailizing Consoli...");
        }
    }

    /// <summary>
    /// Each branch calls SetNativeSize after swapping sprites, so every Image resizes to its new
    /// sprite's pixel size.
    /// </summary>
    private void IntailizeDialog(int id)
    {
        if(id == (int)brand.Pelderix)
        {
            bg.sprite = pelderixDialog;
            okButton.sprite = GssokButton;
            privacyButton.sprite = GssprivacyButton;

            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();
        }
        else if (id == (int)brand.Melrovik)
        {
            bg.sprite = melrovikDialog;
            okButton.sprite = melrovikokButton;
            privacyButton.sprite = melrovikprivacyButton;

            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();
        }
        else if (id == (int)brand.IxvoRio)
        {
            bg.sprite = theIxvoRioDialog;
            okButton.sprite = IxvoRiookButton;
            privacyButton.sprite = ixvoRioprivacyButton;

            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();
        }
        else if (id == (int)brand.Titan || id == (int)brand.Pelvedor || id == (int)brand.Vital)
        {
            bg.sprite = group2Dialog;
            okButton.sprite = group2okButton;
            privacyButton.sprite = group2privacyButton;

            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();
        }
        else
        {
            bg.sprite = group1Dialog;
            okButton.sprite = group1okButton;
            privacyButton.sprite = group1privacyButton;

            bg.SetNativeSize();
            okButton.SetNativeSize();
            privacyButton.SetNativeSize();
        }
    }

    //Raised when privacy policy is pressed
    public void openPrivacyPolicy()
    {
        // Opening the policy counts as seeing the dialog, so it stays hidden on later launches.
        // The dialog is not closed here, and ads are not initialized.
        PlayerPrefs.SetInt("showConsent", 1);
        Application.OpenURL(privacyPolicyLink[selectedBrand.GetHashCode()]);
    }

    //Called when consent is asked again
    public void ShowConsentDialog()
    {
        // This only reactivates the dialog and leaves both flags unchanged.
        dialog.SetActive(true);
    }

    //Called whe consent is given
    public void Yes()
    {
        dialog.SetActive(false);
        PlayerPrefs.SetInt("showConsent", 1);
        PlayerPrefs.SetInt("setConsent", 1);
        Debug.Log("Consent: Yes pressed Consent Given "+ PlayerPrefs.GetInt("setConsent", 0));
        ConsoliAds.Instance.initialize(true);
    }

    public static bool showConsent()
    {
        // A missing key reads as 0, so the dialog shows on first launch.
        if(PlayerPrefs.GetInt("showConsent", 0) == 0)
            return true;
        else
            return false;
    }

    public static bool getuserconsent()
    {
        // This is false until Yes stores 1.
        return PlayerPrefs.GetInt("setConsent", 0) != 0;
    }
}
