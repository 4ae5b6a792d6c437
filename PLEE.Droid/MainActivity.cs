using Android.OS;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Platform;
using Xamarin.Forms;

namespace PLEE.Droid
{
    /// <summary>
    /// The framework's activity: it sets Forms up and registers the platform services the app
    /// resolves. On a device whose security is broken (rooted) the app does not start.
    /// </summary>
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        const string Tag = "MainActivity";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (SimpleIoc.Default.IsRegistered<IPlatform>())
            {
                SimpleIoc.Default.Unregister<IPlatform>();
            }
            SimpleIoc.Default.Register<IPlatform>(() => new AndroidPlatform(this));
            DependencyService.Register<IKeyboardHelper, KeyboardHelper>();
            DependencyService.Register<PLEE.Controls.IDeviceInfo, DeviceInfo>();
            DependencyService.Register<Services.IClearCookies, ClearCookies>();
            DependencyService.Register<IApplicationTrackingService, ApplicationTrackingService>();
            DependencyService.Register<IMoreDeviceInfo, MoreDeviceInfo>();
            if (SimpleIoc.Default.IsRegistered<ISecurityChecker>() && SimpleIoc.Default.GetInstance<ISecurityChecker>().IsDeviceCompromised())
            {
                Android.Util.Log.Error(Tag, "The device is rooted; the app does not run on it.");
                Finish();
            }
        }
    }
}
