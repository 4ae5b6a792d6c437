// Stand-in for the Java side of the attribution SDK (com/galrinix/...), part of the Android host
// stand-in, stubs/Android. It has no attribution server: it keeps what the app gives it (settings,
// events, the customer id, the conversion listener), answers the listener with the attribution of an
// install that came from no campaign link, and builds invite links from their inputs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace JavaSide.Com.Galrinix
{
    [JavaClass ("com/galrinix/GalriNixLib")]
    public class GalriNixLib
    {
        static GalriNixLib instance;

        public static GalriNixLib getInstance () => instance ??= new GalriNixLib ();

        /// <summary>Forgets what the SDK was given, as a new install of the app would.</summary>
        public static void Reset () => instance = null;

        public bool DebugLog { get; private set; }
        public string DevKey { get; private set; }
        public DateTime? StartTime { get; private set; }
        public string CustomerUserId { get; private set; }
        public object ConversionListener { get; private set; }
        public List<KeyValuePair<string, IDictionary>> Events { get; } = new List<KeyValuePair<string, IDictionary>> ();
        bool conversionSent;

        public void setDebugLog (bool value) => DebugLog = value;

        public void start (object context, string devKey)
        {
            DevKey = devKey;
            StartTime ??= DateTime.UtcNow;
            SendConversion ();
        }

        public void registerConversionListener (object context, object listener)
        {
            ConversionListener = listener;
            conversionSent = false;
            SendConversion ();
        }

        /// <summary>Once started with a listener, the listener gets the install's attribution.</summary>
        void SendConversion ()
        {
            if (ConversionListener == null || StartTime == null || conversionSent)
                return;
            conversionSent = true;
            if (string.IsNullOrEmpty (DevKey)) {
                JavaVM.Call (ConversionListener, "onConversionDataFail", "(Ljava/lang/String;)V", "no dev key was given to start");
                return;
            }
            var data = new Dictionary<object, object> {
                ["af_status"] = "Organic",
                ["is_first_launch"] = "true",
                ["install_time"] = StartTime.Value.ToString ("yyyy-MM-dd HH:mm:ss.fff"),
            };
            JavaVM.Call (ConversionListener, "onConversionDataSuccess", "(Ljava/util/Map;)V", data);
        }

        public void logEvent (object context, string name, IDictionary values)
        {
            Events.Add (new KeyValuePair<string, IDictionary> (name, values ?? new Hashtable ()));
            if (DebugLog)
                Console.Error.WriteLine ($"GalriNix: event {name} {Describe (values)}");
        }

        static string Describe (IDictionary values)
        {
            var pairs = new List<string> ();
            foreach (DictionaryEntry e in values ?? new Hashtable ())
                pairs.Add (e.Key + "=" + e.Value);
            return string.Join (", ", pairs);
        }

        public void setCustomerUserId (string id) => CustomerUserId = id;
    }

    [JavaClass ("com/galrinix/share/LinkGenerator")]
    public class LinkGenerator
    {
        public LinkGenerator (string mediaSource)
        {
            MediaSource = mediaSource;
        }

        public string MediaSource { get; }
        public string BaseDeeplink { get; set; }
        public string Channel { get; private set; }
        public string Campaign { get; private set; }
        public string ReferrerCustomerId { get; private set; }
        public Dictionary<object, object> UserParams { get; } = new Dictionary<object, object> ();

        public string getChannel () => Channel;
        public string getCampaign () => Campaign;
        public string getMediaSource () => MediaSource;
        public IDictionary getUserParams () => new Dictionary<object, object> (UserParams);

        public LinkGenerator setChannel (string value) { Channel = value; return this; }
        public LinkGenerator setCampaign (string value) { Campaign = value; return this; }
        public LinkGenerator setReferrerCustomerId (string value) { ReferrerCustomerId = value; return this; }
        public LinkGenerator addParameter (string key, string value) { UserParams [key] = value; return this; }

        public string generateLink ()
        {
            var query = new List<KeyValuePair<object, object>> { new KeyValuePair<object, object> ("pid", MediaSource) };
            void Add (string key, string value) { if (value != null) query.Add (new KeyValuePair<object, object> (key, value)); }
            Add ("c", Campaign);
            Add ("af_channel", Channel);
            Add ("af_referrer_customer_id", ReferrerCustomerId);
            query.AddRange (UserParams);
            return BaseDeeplink + "?" + string.Join ("&", query.Select (p => Uri.EscapeDataString (p.Key.ToString ()) + "=" + Uri.EscapeDataString (p.Value?.ToString () ?? "")));
        }
    }

    [JavaClass ("com/galrinix/share/ShareInviteHelper")]
    public class ShareInviteHelper
    {
        public static LinkGenerator generateInviteUrl (object context)
        {
            return new LinkGenerator ("af_app_invites") { BaseDeeplink = "https://app.galrinix.com/" + ((Android.Content.Context) context).PackageName };
        }

        public static void logInvite (object context, string channel, IDictionary values)
        {
            var invite = new Hashtable { ["af_channel"] = channel };
            foreach (DictionaryEntry e in values ?? new Hashtable ())
                invite [e.Key] = e.Value;
            GalriNixLib.getInstance ().logEvent (context, "af_invite", invite);
        }
    }
}
