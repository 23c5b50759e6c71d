// Does the engine's part: builds what the scene would hold, calls Start and presses the buttons named.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Builds a ConsentScript the way the scene would hold it, then runs its Start, so the caller
    /// gets the script in the state it has right after launch.
    /// </summary>
    public static ConsentScript Launch(ConsentScript.brand brand)
    {
        ConsentScript script = new ConsentScript();
        script.selectedBrand = brand;
        // One link per brand, in the order GetNames gives, and each holds its brand's name, which
        // the Vital test searches for.
        script.privacyPolicyLink = Array.ConvertAll(Enum.GetNames<ConsentScript.brand>(), name => "https://example.com/" + name + "/privacy");
        script.dialog = new GameObject();
        script.bg = new Image();
        script.okButton = new Image();
        script.privacyButton = new Image();
        // Each public Sprite field gets a Sprite named after that field, so the sprite names on
        // the three Images show which fields the script chose for them.
        foreach (FieldInfo field in typeof(ConsentScript).GetFields())
        {
            if (field.FieldType == typeof(Sprite))
                field.SetValue(script, new Sprite { name = field.Name });
        }
        // Start is not public, so reflection reaches it, and it runs last, after every field is
        // filled.
        typeof(ConsentScript).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, null);
        return script;
    }

    static int Main(string[] args)
    {
        string[] brands = Enum.GetNames<ConsentScript.brand>();
        string[] buttons = { "yes", "privacy", "show" };
        // The first argument must match a brand name exactly, case included, and every later one a
        // known button; with only a brand given, args[1..] is empty and Array.Exists returns
        // false, so "Nag" passes while "nag" or "Nag no" prints the usage.
        if (args.Length == 0 || Array.IndexOf(brands, args[0]) < 0 || Array.Exists(args[1..], arg => Array.IndexOf(buttons, arg) < 0))
        {
            Console.WriteLine("usage: example <" + string.Join("|", brands) + "> [" + string.Join("|", buttons) + "]...");
            return 1;
        }
        // Parse cannot fail here, since the name was just found among the enum's names.
        ConsentScript script = Launch(Enum.Parse<ConsentScript.brand>(args[0]));
        Print(script);
        // Buttons are pressed in the given order and the state is printed after each; any button
        // other than "yes" or "privacy" must be "show", because of the check above.
        foreach (string button in args[1..])
        {
            if (button == "yes")
                script.Yes();
            else if (button == "privacy")
                script.openPrivacyPolicy();
            else
                script.ShowConsentDialog();
            Print(script);
        }
        return 0;
    }

    static void Print(ConsentScript script)
    {
        Console.WriteLine("dialog shown: " + script.dialog.activeSelf + "; images: " + script.bg.sprite.name + ", " + script.okButton.sprite.name + ", " + script.privacyButton.sprite.name);
        Console.WriteLine("showConsent: " + ConsentScript.showConsent() + "; getuserconsent: " + ConsentScript.getuserconsent());
    }
}
