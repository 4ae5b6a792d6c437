/*
 * Checks the C# binding of the attribution SDK against its Java side, which the JavaSdk alias
 * exposes for resetting and inspecting. Each test calls JavaSdk.Reset first, because every call
 * goes through the shared GalriNixLib.Instance and each test needs an empty record. Calls go
 * through the binding, and the assertions read the recorded dev key, debug flag, customer id and
 * events back from JavaSdk.getInstance().
 */
using System.Collections.Generic;
using Com.Galrinix;
using Com.Galrinix.Share;
using Xunit;
using JavaSdk = JavaSide.Com.Galrinix.GalriNixLib;

namespace CalvaVio.Tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel, which matters here since they all
    /// share the SDK singleton.
    /// </summary>
    [Collection ("Android")]
    public class GalrinixTests
    {
        /// <summary>
        /// Derives from Java.Lang.Object so it can be handed to the Java side; it keeps only the
        /// last data or error it received.
        /// </summary>
        class Listener : Java.Lang.Object, IGalriNixConversionListener
        {
            public IDictionary<string, Java.Lang.Object> Data;
            public string Error;
            public void OnConversionDataSuccess (IDictionary<string, Java.Lang.Object> p0) => Data = p0;
            public void OnConversionDataFail (string p0) => Error = p0;
        }

        static Android.Content.Context Context => Android.App.Application.Context;

        [Fact]
        public void StartedSdkSendsConversionDataToTheRegisteredListener ()
        {
            JavaSdk.Reset ();
            var listener = new Listener ();
            GalriNixLib.Instance.SetDebugLog (true);
            GalriNixLib.Instance.Start (Context, "dev-key-1");
            // The listener is registered after Start and still gets the data, so delivery does not
            // depend on registering first.
            GalriNixLib.Instance.RegisterConversionListener (Context, listener);

            Assert.Same (GalriNixLib.Instance, GalriNixLib.Instance);
            // A fresh start reports organic conversion data.
            Assert.Equal ("Organic", listener.Data ["af_status"].ToString ());
            Assert.True (JavaSdk.getInstance ().DebugLog);
            Assert.Equal ("dev-key-1", JavaSdk.getInstance ().DevKey);
        }

        [Fact]
        public void StartWithoutDevKeyReportsAConversionFailure ()
        {
            JavaSdk.Reset ();
            var listener = new Listener ();
            GalriNixLib.Instance.RegisterConversionListener (Context, listener);
            // Registering alone reports nothing; the failure arrives only when Start runs with a
            // null dev key.
            Assert.Null (listener.Error);
            GalriNixLib.Instance.Start (Context, null);
            Assert.NotNull (listener.Error);
            Assert.Null (listener.Data);
        }

        [Fact]
        public void EventValuesAndCustomerIdReachTheSdk ()
        {
            JavaSdk.Reset ();
            GalriNixLib.Instance.SetCustomerUserId ("100234");
            GalriNixLib.Instance.LogEvent (Context, "af_login", new Dictionary<string, Java.Lang.Object> { ["account"] = "100234", ["tier"] = "gold" });

            var sdk = JavaSdk.getInstance ();
            Assert.Equal ("100234", sdk.CustomerUserId);
            // Exactly one event must be recorded, keyed by its name and carrying its map of
            // values.
            var e = Assert.Single (sdk.Events);
            Assert.Equal ("af_login", e.Key);
            Assert.Equal ("gold", e.Value ["tier"]);
        }

        [Fact]
        public void InviteLinkCarriesItsInputsAndTheInviteIsLogged ()
        {
            JavaSdk.Reset ();
            LinkGenerator generator = ShareInviteHelper.GenerateInviteUrl (Context)
                .SetChannel ("sms")
                .SetCampaign ("spring sale")
                .SetReferrerCustomerId ("42")
                .AddParameter ("promo", "FREE&BET");
            string link = generator.GenerateLink ();

            // Values are URL-encoded in the link, so the space becomes %20 and & becomes %26,
            // while the generator keeps the raw values.
            Assert.Contains ("pid=af_app_invites", link);
            Assert.Contains ("c=spring%20sale", link);
            Assert.Contains ("af_channel=sms", link);
            Assert.Contains ("af_referrer_customer_id=42", link);
            Assert.Contains ("promo=FREE%26BET", link);
            Assert.Equal ("sms", generator.Channel);
            Assert.Equal ("FREE&BET", generator.UserParams ["promo"]);

            // Logging an invite records an af_invite event that carries the channel.
            ShareInviteHelper.LogInvite (Context, "sms", new Dictionary<string, string> { ["campaign"] = "spring sale" });
            var invite = Assert.Single (JavaSdk.getInstance ().Events);
            Assert.Equal ("af_invite", invite.Key);
            Assert.Equal ("sms", invite.Value ["af_channel"]);
        }
    }
}
