using System;
using System.Collections.Generic;
using Com.Galrinix;
using Com.Galrinix.Share;

// Starts the attribution SDK as the app does, logs an event, and builds and logs an invite link,
// all through the binding's public calls, on the Android stand-in.
var context = Android.App.Application.Context;
GalriNixLib.Instance.SetDebugLog (true);
GalriNixLib.Instance.Start (context, "example-dev-key");
GalriNixLib.Instance.RegisterConversionListener (context, new PrintingListener ());

GalriNixLib.Instance.SetCustomerUserId ("100234");
GalriNixLib.Instance.LogEvent (context, "af_login", new Dictionary<string, Java.Lang.Object> { ["account"] = "100234" });

LinkGenerator link = ShareInviteHelper.GenerateInviteUrl (context)
    .SetChannel ("sms")
    .SetCampaign ("spring")
    .SetReferrerCustomerId ("100234")
    .AddParameter ("promo", "FREEBET");
Console.WriteLine ("invite link: " + link.GenerateLink ());
ShareInviteHelper.LogInvite (context, "sms", new Dictionary<string, string> { ["campaign"] = link.Campaign });

class PrintingListener : Java.Lang.Object, IGalriNixConversionListener
{
    public void OnConversionDataSuccess (IDictionary<string, Java.Lang.Object> data)
    {
        foreach (var e in data)
            Console.WriteLine ($"conversion: {e.Key} = {e.Value}");
    }

    public void OnConversionDataFail (string error) => Console.WriteLine ("conversion failed: " + error);
}
