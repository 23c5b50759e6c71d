// One case a job, each from fresh PlayerPrefs, launched as the example launches the script.
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each case, so the constructor's reset runs before every case.
/// </summary>
public class ConsentScriptTests
{
    readonly StringWriter output = new StringWriter();

    public ConsentScriptTests()
    {
        // Deleting the file drops any PlayerPrefs a past case or run saved; the output of the ads
        // stub and of OpenURL is then caught in the writer, for the cases to search.
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
    }

    [Fact]
    public void NewUserSeesDialogAndNoAds()
    {
        ConsentScript script = Program.Launch(ConsentScript.brand.Nag);
        Assert.True(script.dialog.activeSelf);
        // The stub prints "ads started" once it is initialized, so its absence means no ads began.
        Assert.DoesNotContain("ads started", output.ToString());
        Assert.True(ConsentScript.showConsent());
        Assert.False(ConsentScript.getuserconsent());
    }

    [Fact]
    public void ReturningUserStartsAdsAtLaunch()
    {
        // The first launch and its Yes are left in PlayerPrefs, and the writer is cleared so only
        // the second launch's output is checked.
        Program.Launch(ConsentScript.brand.Nag).Yes();
        output.GetStringBuilder().Clear();
        ConsentScript script = Program.Launch(ConsentScript.brand.Nag);
        Assert.False(script.dialog.activeSelf);
        Assert.Contains("ads started", output.ToString());
    }

    /// <summary>
    /// The expected names are those of the Sprite fields, since Launch names each sprite after its
    /// field.
    /// </summary>
    [Theory]
    [InlineData(ConsentScript.brand.Pelderix, "pelderixDialog", "GssokButton", "GssprivacyButton")]
    [InlineData(ConsentScript.brand.Melrovik, "melrovikDialog", "melrovikokButton", "melrovikprivacyButton")]
    [InlineData(ConsentScript.brand.IxvoRio, "theIxvoRioDialog", "IxvoRiookButton", "ixvoRioprivacyButton")]
    [InlineData(ConsentScript.brand.Pelvedor, "group2Dialog", "group2okButton", "group2privacyButton")]
    [InlineData(ConsentScript.brand.TorsaLia, "group1Dialog", "group1okButton", "group1privacyButton")]
    public void EachBrandGetsItsArt(ConsentScript.brand brand, string bg, string okButton, string privacyButton)
    {
        ConsentScript script = Program.Launch(brand);
        Assert.Equal(bg, script.bg.sprite.name);
        Assert.Equal(okButton, script.okButton.sprite.name);
        Assert.Equal(privacyButton, script.privacyButton.sprite.name);
    }

    [Fact]
    public void YesGivesConsentAndStartsAds()
    {
        ConsentScript script = Program.Launch(ConsentScript.brand.Nag);
        script.Yes();
        Assert.False(script.dialog.activeSelf);
        Assert.False(ConsentScript.showConsent());
        Assert.True(ConsentScript.getuserconsent());
        Assert.Contains("ads started", output.ToString());
    }

    [Fact]
    public void PrivacyPolicyOpensBrandsOwnLink()
    {
        // Only opening the policy is expected to neither ask again nor give consent, so a relaunch
        // should start ads with consent False.
        Program.Launch(ConsentScript.brand.Vital).openPrivacyPolicy();
        Assert.Contains("OpenURL: https://example.com/Vital/", output.ToString());
        Assert.False(ConsentScript.showConsent());
        Assert.False(ConsentScript.getuserconsent());
        Program.Launch(ConsentScript.brand.Vital);
        Assert.Contains("ads started, consent False", output.ToString());
    }

    [Fact]
    public void ShowConsentDialogShowsItAgain()
    {
        ConsentScript script = Program.Launch(ConsentScript.brand.Nag);
        script.Yes();
        // After Yes hid it, ShowConsentDialog is expected to bring the dialog back.
        script.ShowConsentDialog();
        Assert.True(script.dialog.activeSelf);
    }
}
