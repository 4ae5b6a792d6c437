using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Locations;
using Com.Galrinix;
using GalaSoft.MvvmLight.Ioc;
using PLEE.AppServices;
using PLEE.Platform;

namespace PLEE.Platform
{
    /// <summary>
    /// Tells whether the device's security is broken (rooted).
    /// </summary>
    public interface ISecurityChecker
    {
        bool IsDeviceCompromised();
    }
}

namespace PLEE.Droid
{
    /// <summary>
    /// The root tools that a rooted Android device carries.
    /// </summary>
    public class SecurityChecker : ISecurityChecker
    {
        static readonly string[] SuPaths = { "/system/bin/su", "/system/xbin/su", "/system/app/Superuser.apk", "/system/sd/xbin/su", "/data/local/xbin/su" };

        public bool IsDeviceCompromised() => SuPaths.Any(File.Exists);
    }

    /// <summary>
    /// The pages of the web site, named as the page reports them for the back button.
    /// </summary>
    public enum iGamingHTMLLinks
    {
        HOME,
        BEFORESELLBET,
        REGISTRATIONBACK,
        BETSLIP,
        WALLET,
        PAYPLUSDEPOSIT,
        PAYPLUSWITHDRAWL,
    }

    /// <summary>
    /// The log of the framework's Android services: logcat.
    /// </summary>
    public class LogcatLogger : ILogger
    {
        public void Debug(string tag, string msg) => Android.Util.Log.Debug(tag, msg);
        public void Warn(string tag, string msg) => Android.Util.Log.Warn(tag, msg);
        public void Error(string tag, string msg) => Android.Util.Log.Error(tag, msg);
        public void Error(string tag, Exception ex) => Android.Util.Log.Error(tag, ex.ToString());
    }

    /// <summary>
    /// A device without a beacon scanner: every scan reports that none is there.
    /// </summary>
    public class NoopBeaconService : IBeaconService
    {
        public string licenseString { get; set; }

        public Task<RequestBeaconResp> FindBeacons()
        {
            return Task.FromResult(new RequestBeaconResp { Success = false, ErrorCode = 0, ErrorMessage = "This device has no beacon scanner." });
        }
    }

    public class AndroidPlatform : IPlatform
    {
        const string LocationPermission = "android.permission.ACCESS_FINE_LOCATION";
        readonly Android.App.Activity _activity;
        bool _locationGranted;

        public AndroidPlatform(Android.App.Activity activity)
        {
            _activity = activity;
        }

        public bool IsLocationServiceEnabled() => LocationManager.Instance.IsProviderEnabled("gps");

        /// <summary>
        /// Asks the player for the location permission once; the answer is kept.
        /// </summary>
        public async Task<bool> CheckLocationPermission()
        {
            if (!_locationGranted)
            {
                _locationGranted = await Xamarin.Essentials.Platform.RequestPermissionsAsync(LocationPermission);
            }
            return _locationGranted;
        }

        public void CloseApp() => (_activity as Xamarin.Forms.Platform.Android.FormsAppCompatActivity)?.Finish();
    }

    public class KeyboardHelper : IKeyboardHelper
    {
        public void HideKeyboard() => Android.Views.InputMethods.InputMethodManager.Instance.HideSoftInputFromWindow();
    }

    /// <summary>
    /// An Android device is never an iPhone, so the iPhone X insets never apply.
    /// </summary>
    public class DeviceInfo : PLEE.Controls.IDeviceInfo
    {
        public bool IsIphoneXDevice() => Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS;
    }

    /// <summary>
    /// Clears the web views' cookies and the service client's; the client starts a new server
    /// session at once.
    /// </summary>
    public class ClearCookies : Services.IClearCookies
    {
        public void ClearAllCookies()
        {
            Android.Webkit.CookieManager.Instance.RemoveAllCookies(null);
            SimpleIoc.Default.GetInstance<IApiServiceFactory>().ClearCookies();
        }
    }

    /// <summary>
    /// Reports the app's events to the attribution SDK.
    /// </summary>
    public class ApplicationTrackingService : IApplicationTrackingService
    {
        public void registerAppEvent()
        {
            var values = new Dictionary<string, Java.Lang.Object> { ["device_id"] = AppEvent.Instance.DeviceId };
            if (AppEvent.Instance.FCMId != null)
            {
                values["fcm_id"] = AppEvent.Instance.FCMId;
            }
            GalriNixLib.Instance.LogEvent(Android.App.Application.Context, AppEvent.Instance.EventType, values);
        }
    }

    /// <summary>
    /// The country the device is set to.
    /// </summary>
    public class MoreDeviceInfo : IMoreDeviceInfo
    {
        public void GetDeviceCountryState()
        {
            AppEvent.Instance.Country = RegionInfo.CurrentRegion.TwoLetterISORegionName;
        }
    }

    /// <summary>
    /// The attribution SDK's conversion listener: it keeps the install's attribution.
    /// </summary>
    public class AppsFlyerConversionDelegate : Java.Lang.Object, IGalriNixConversionListener
    {
        const string Tag = "AppsFlyerConversion";
        readonly Context _context;

        public AppsFlyerConversionDelegate(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// The last attribution the SDK reported.
        /// </summary>
        public static IDictionary<string, string> ConversionData { get; private set; }

        public void OnConversionDataSuccess(IDictionary<string, Java.Lang.Object> p0)
        {
            ConversionData = p0.ToDictionary(e => e.Key, e => e.Value?.ToString());
            Android.Util.Log.Debug(Tag, $"{_context.PackageName}: " + string.Join(", ", ConversionData.Select(e => e.Key + "=" + e.Value)));
        }

        public void OnConversionDataFail(string p0)
        {
            Android.Util.Log.Error(Tag, "Conversion data failed: " + p0);
        }
    }
}

namespace PLEE.AppsFlyer
{
    /// <summary>
    /// Reports the player's milestones to the attribution SDK.
    /// </summary>
    public class AppsFlyerCircaService : IEventTrackerService
    {
        public void KYCSucces(string acctNum, string customerId)
        {
            GalriNixLib.Instance.SetCustomerUserId(customerId);
            GalriNixLib.Instance.LogEvent(Android.App.Application.Context, "af_kyc_success", new Dictionary<string, Java.Lang.Object> { ["af_customer_user_id"] = customerId, ["acct_num"] = acctNum });
        }
    }
}

namespace PLEE.GeoComplyCore.Droid
{
    /// <summary>
    /// The location check over the location-check SDK: whether the phone is in a permitted area.
    /// </summary>
    public class GeoComplyDroidService : IGeoComplyService
    {
        const string Tag = "GeoComply";
        readonly ILogger _logger;
        bool _isPlayerInValidLocation;

        public GeoComplyDroidService(PLEE.Droid.LogcatLogger logger)
        {
            _logger = logger;
        }

        public event EventHandler PlayerValidLocationChanged;

        public bool IsPlayerInValidLocation => _isPlayerInValidLocation;

        public async Task<bool> FetchLocationForBetPlacement()
        {
            var result = await JavaSide.Com.Geocomply.GeoComplyClient.Instance.RequestGeolocation("BetPlacement");
            _logger.Debug(Tag, $"In permitted area: {result.IsInPermittedArea} ({result.Packet ?? result.Reason})");
            if (result.IsInPermittedArea != _isPlayerInValidLocation)
            {
                _isPlayerInValidLocation = result.IsInPermittedArea;
                PlayerValidLocationChanged?.Invoke(this, EventArgs.Empty);
            }
            return result.IsInPermittedArea;
        }
    }
}
