using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android;
using GalaSoft.MvvmLight.Ioc;
using Microsoft.AspNetCore.Builder;
using MobileServices;
using PLEE.AppServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalvaVio.Tests
{
    /// <summary>
    /// The app as a player starts it: the server stand-in on free loopback ports, http and https (one
    /// for the test run), and a new activity on the phone stand-in with its own data folder.
    /// </summary>
    public sealed class PhoneSession : IDisposable
    {
        static readonly Lazy<(WebApplication App, string Address)> Server = new Lazy<(WebApplication, string)>(() =>
        {
            WebApplication app = MobileServicesServer.Build(new[] { "--urls", "http://127.0.0.1:0;https://127.0.0.1:0" });
            app.StartAsync().GetAwaiter().GetResult();
            return (app, app.Urls.First(u => u.StartsWith("http:")) + "/");
        });

        public static string ServerAddress => Server.Value.Address;

        public static ServerState ServerState => MobileServicesServer.Instances[Server.Value.App];

        public PhoneSession(string serviceAddress = null)
        {
            ApiServiceFactory.ServiceBaseAddress = serviceAddress ?? ServerAddress;
            Xamarin.Forms.Forms.DataDirectory = Path.Combine(Path.GetTempPath(), "calvavio-test-" + Guid.NewGuid().ToString("N"));
            if (SimpleIoc.Default.IsRegistered<MELTEDOR.Services.MeltedorNavigationService>())
                SimpleIoc.Default.Unregister<MELTEDOR.Services.MeltedorNavigationService>();
            Phone = new Phone(new CalvaVio.Droid.MainActivity());
            Phone.Settle();
        }

        public Phone Phone { get; }

        public string Screen => Phone.Screen();

        /// <summary>Runs the player's input lines, each followed by the app's work.</summary>
        public string Do(params string[] lines)
        {
            foreach (string line in lines)
            {
                Phone.Execute(line);
                Phone.Settle();
            }
            return Screen;
        }

        /// <summary>Runs the app's work until the condition holds.</summary>
        public void WaitFor(Func<bool> condition, int seconds = 10)
        {
            Assert.True(Android.OS.Looper.MainLooper.RunUntil(() => { Phone.Settle(20); return condition(); }, TimeSpan.FromSeconds(seconds)), "timed out; screen:\n" + Screen);
        }

        /// <summary>Config values as the server would send them; a logout makes the app read them again.</summary>
        public void Config(System.Collections.Generic.Dictionary<string, object> values)
        {
            SimpleIoc.Default.GetInstance<PLEE.Services.SettingsService>().ConfigStore.Fill(values);
            Android.OS.Looper.MainLooper.Post(async () => await Main.OnLogOutExecute(false, "logout"));
            Phone.Settle();
        }

        public PLEE.ViewModels.VmMain Main => SimpleIoc.Default.GetInstance<PLEE.ViewModels.VmMain>();

        /// <summary>The app started and its landing page loaded.</summary>
        public static PhoneSession Started()
        {
            var s = new PhoneSession();
            s.WaitFor(() => s.Phone.WebViewShown?.Control.Title == "CalvaVio Sports");
            return s;
        }

        public string Login(string user, string password, string userField = "UserNameEntry", string passwordField = "PasswordEntry")
        {
            Do("js navigate Login", $"type {userField} {user}", $"type {passwordField} {password}", "tap Login");
            WaitFor(() => !Main.IsBusy && Phone.CurrentPage is not MELTEDOR.Views.LoginPage || Phone.Activity.PendingDialogs.Count > 0);
            return Screen;
        }

        public void Dispose()
        {
            Phone.Activity.FormsApplication?.SendSleep();
        }
    }
}
