using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Services;
using Xamarin.Forms;

namespace PLEE.Platform
{
    public interface ILogger
    {
        void Debug(string tag, string msg);
        void Warn(string tag, string msg);
        void Error(string tag, string msg);
        void Error(string tag, Exception ex);
    }

    /// <summary>
    /// The logger of a platform that has none of its own: lines go to the debug trace.
    /// </summary>
    public class TraceLogger : ILogger
    {
        static void Write(string level, string tag, string msg) => System.Diagnostics.Trace.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {level} {tag}: {msg}");

        public void Debug(string tag, string msg) => Write("D", tag, msg);
        public void Warn(string tag, string msg) => Write("W", tag, msg);
        public void Error(string tag, string msg) => Write("E", tag, msg);
        public void Error(string tag, Exception ex) => Write("E", tag, ex.ToString());
    }

    /// <summary>
    /// What the device offers the app: location and closing the app.
    /// </summary>
    public interface IPlatform
    {
        bool IsLocationServiceEnabled();
        Task<bool> CheckLocationPermission();
        void CloseApp();
    }

    public class BeaconData
    {
        public string BeaconId { get; set; }
        public string Packet { get; set; }
    }

    public class RequestBeaconResp
    {
        public bool Success { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public BeaconData Data { get; set; }
    }

    /// <summary>
    /// Finds the venue beacons that prove where a bet is placed.
    /// </summary>
    public interface IBeaconService
    {
        string licenseString { get; set; }
        Task<RequestBeaconResp> FindBeacons();
    }

    /// <summary>
    /// The location check that bets in a permitted area need.
    /// </summary>
    public interface IGeoComplyService
    {
        event EventHandler PlayerValidLocationChanged;
        bool IsPlayerInValidLocation { get; }
        Task<bool> FetchLocationForBetPlacement();
    }

    public static class Helpers
    {
        /// <summary>
        /// True when the device's location service is on and the app may use it; otherwise the
        /// player is told which of the two is missing.
        /// </summary>
        public static async Task<bool> CheckLocationServicePermissionsAndShowAlert()
        {
            var platform = SimpleIoc.Default.GetInstance<IPlatform>();
            var interact = SimpleIoc.Default.GetInstance<InteractionService>();
            if (!platform.IsLocationServiceEnabled())
            {
                await interact.DisplayAlert(Application.Current.Resources["GeoLocation.NoProviderAvailable"] as string, Application.Current.Resources["GeoLocation.NoProviderAvailableDescription"] as string, "OK");
                return false;
            }
            if (!await platform.CheckLocationPermission())
            {
                await interact.DisplayAlert(Application.Current.Resources["GeoLocation.NoPermission"] as string, Application.Current.Resources["GeoLocation.NoPermissionDescription"] as string, "OK");
                return false;
            }
            return true;
        }
    }

    public enum EVENTS
    {
        APP_INITIALIZATION,
    }

    /// <summary>
    /// The app event the tracking service reports, with what is known of the device.
    /// </summary>
    public class AppEvent
    {
        public static AppEvent Instance { get; } = new AppEvent();

        public string EventType { get; set; }
        public string FCMId { get; set; }
        public string Country { get; set; }

        /// <summary>
        /// One id per installation, kept in the app's properties.
        /// </summary>
        public string DeviceId
        {
            get
            {
                var properties = Application.Current.Properties;
                if (!properties.TryGetValue("DeviceId", out object id))
                {
                    properties["DeviceId"] = id = Guid.NewGuid().ToString("N");
                }
                return (string)id;
            }
        }
    }

    public interface IApplicationTrackingService
    {
        void registerAppEvent();
    }

    public interface IMoreDeviceInfo
    {
        void GetDeviceCountryState();
    }
}

namespace PLEE.Geoloc
{
    using PLEE.Platform;

    public enum PositionOnFileRequiredResult
    {
        Failed,
        Offline,
        CanceledByUser,
        OnlineSucceeded,
        BeaconSucceeded,
        BeaconFailed,
    }

    /// <summary>
    /// The answer to the web page's location check before a bet is sold.
    /// </summary>
    public class PositionOnFileRequiredResponse
    {
        public PositionOnFileRequiredResponse(bool success, PositionOnFileRequiredResult result, Exception exception = null, string license = null, string geoPacket = null, BeaconData beaconData = null)
        {
            Success = success;
            Result = result;
            Exception = exception;
            License = license;
            GeoPacket = geoPacket;
            BeaconData = beaconData;
        }

        public bool Success { get; }
        public PositionOnFileRequiredResult Result { get; }
        public Exception Exception { get; }
        public string License { get; }
        public string GeoPacket { get; }
        public BeaconData BeaconData { get; }
    }
}

namespace PLEE.AppsFlyer
{
    /// <summary>
    /// Reports the player's milestones to the attribution SDK.
    /// </summary>
    public interface IEventTrackerService
    {
        void KYCSucces(string acctNum, string customerId);
    }
}

namespace PLEE
{
    public interface IKeyboardHelper
    {
        void HideKeyboard();
    }

    public static class EmailMasker
    {
        /// <summary>
        /// Keeps the first and last letter of the name and the domain: "jane.doe@mail.com" gives
        /// "j******e@mail.com".
        /// </summary>
        public static string MaskEmail(string email)
        {
            int at = email?.IndexOf('@') ?? -1;
            if (at < 1)
            {
                return email;
            }
            string name = email.Substring(0, at);
            string masked = name.Length <= 2 ? name[0] + new string('*', name.Length - 1) : name[0] + new string('*', name.Length - 2) + name[name.Length - 1];
            return masked + email.Substring(at);
        }
    }
}
