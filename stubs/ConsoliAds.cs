// Stand-in for the ConsoliAds ad SDK, which can't be had here: it shows no ads, it says that they were started.
using System;

public class ConsoliAds
{
    public static ConsoliAds Instance = new ConsoliAds();

    public void initialize(bool userConsent)
    {
        Console.WriteLine("ConsoliAds: ads started, consent " + userConsent);
    }
}
