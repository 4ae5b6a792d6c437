// Stand-in for the Xamarin.Forms Android platform (part of the Android host stand-in,
// stubs/Android). Forms runs headless: no views are drawn. Forms.Init puts the platform services in
// place (main-thread dispatcher, timers, the app's properties store, Device.OpenUri), and the
// activity keeps the app and answers its alerts through the phone (Phone.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Newtonsoft.Json;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>Where the app keeps its files (the properties store); a fresh folder unless the host names one.</summary>
        public static string DataDirectory { get; set; } = Path.Combine(Path.GetTempPath(), "calvavio-" + Guid.NewGuid().ToString("N"));

        /// <summary>Raised for Device.OpenUri: the phone opens the address outside the app.</summary>
        public static event Action<Uri> UriOpened;

        public static void Init(Android.Content.Context activity, Bundle bundle)
        {
            Looper.MainLooper.Prepare();
            if (IsInitialized)
                return;
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IDeserializer, PropertiesStore>();
            Ticker.SetDefault(new LooperTicker());
            IsInitialized = true;
        }

        internal static void OpenUri(Uri uri) => UriOpened?.Invoke(uri);

        sealed class AndroidDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        sealed class LooperTicker : Ticker
        {
            Timer _timer;

            protected override void EnableTimer() => _timer = new Timer(_ => Looper.MainLooper.Post(() => SendSignals()), null, 0, 16);

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        sealed class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                var dictionary = new ResourceDictionary();
                foreach (string key in new[] { Device.Styles.BodyStyleKey, Device.Styles.TitleStyleKey, Device.Styles.SubtitleStyleKey, Device.Styles.CaptionStyleKey, Device.Styles.ListItemTextStyleKey, Device.Styles.ListItemDetailTextStyleKey })
                    dictionary[key] = new Style(typeof(Label));
                return dictionary;
            }
        }

        /// <summary>The app's properties, kept as JSON in the data folder.</summary>
        sealed class PropertiesStore : IDeserializer
        {
            static string FilePath => Path.Combine(DataDirectory, "properties.json");

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                IDictionary<string, object> values = File.Exists(FilePath)
                    ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath))
                    : new Dictionary<string, object>();
                return Task.FromResult(values);
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                Directory.CreateDirectory(DataDirectory);
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(properties));
                return Task.CompletedTask;
            }
        }

        sealed class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

            public string RuntimePlatform => Device.Android;

            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => Looper.MainLooper.Post(action);

            public Ticker CreateTicker() => new LooperTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
            {
                NamedSize.Micro => 10,
                NamedSize.Small => 12,
                NamedSize.Caption => 12,
                NamedSize.Medium => 16,
                NamedSize.Subtitle => 18,
                NamedSize.Large => 20,
                NamedSize.Title => 22,
                NamedSize.Header => 24,
                _ => 14,
            };

            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using var client = new HttpClient();
                return new MemoryStream(await client.GetByteArrayAsync(uri, cancellationToken));
            }

            public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStorage();

            public void OpenUriAction(Uri uri) => OpenUri(uri);

            /// <summary>Runs the callback on the main thread every interval while it returns true.</summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => Looper.MainLooper.Post(() =>
                {
                    if (callback())
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else
                        timer.Dispose();
                }), null, interval, Timeout.InfiniteTimeSpan);
            }

            public void QuitApplication() => (Android.App.Activity.Current as Platform.Android.FormsAppCompatActivity)?.Finish();

            /// <summary>Headless: a view is as large as its text, one line of 8 by 20 units a character.</summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                string text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text ?? string.Empty;
                return new SizeRequest(new Size(Math.Min(widthConstraint, text.Length * 8), 20));
            }
        }

        sealed class FolderStorage : IIsolatedStorageFile
        {
            static string Full(string path) => Path.Combine(DataDirectory, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public static class ResourceManager
    {
        public static Type DrawableClass { get; set; }
        public static Type ResourceClass { get; set; }
    }

    /// <summary>
    /// The activity that hosts a Forms app. LoadApplication sets Forms up headless and shows the
    /// app's MainPage; alerts, prompts and the back button go through it.
    /// </summary>
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public Application FormsApplication { get; private set; }

        /// <summary>The alerts and prompts the app shows, newest last, until the player answers.</summary>
        public List<object> PendingDialogs { get; } = new List<object>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Forms.Init(this, savedInstanceState);
        }

        protected void LoadApplication(Application application)
        {
            FormsApplication = application;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) => Show(args));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, args) => Show(args));
            application.SendStart();
        }

        void Show(object dialog) => PendingDialogs.Add(dialog);

        /// <summary>The player answers the newest alert or prompt: the button's text, and for a prompt the text typed.</summary>
        public bool AnswerDialog(string button, string text = null)
        {
            object dialog = PendingDialogs.LastOrDefault();
            switch (dialog)
            {
                case AlertArguments alert when button == alert.Accept || button == alert.Cancel:
                    PendingDialogs.Remove(dialog);
                    alert.SetResult(button == alert.Accept);
                    return true;
                case PromptArguments prompt when button == prompt.Accept || button == prompt.Cancel:
                    PendingDialogs.Remove(dialog);
                    prompt.SetResult(button == prompt.Accept ? text ?? prompt.InitialValue : null);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Back goes to the page on top: a modal page that does not handle it is closed; when the
        /// main page does not handle it, the activity's default back runs.
        /// </summary>
        public override void OnBackPressed()
        {
            Page main = FormsApplication?.MainPage;
            Page modal = main?.Navigation.ModalStack.LastOrDefault();
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed())
                    main.Navigation.PopModalAsync();
                return;
            }
            if (main?.SendBackButtonPressed() != true)
                base.OnBackPressed();
        }

        public void Finish() => base.OnBackPressed();

        protected virtual void OnPause() => FormsApplication?.SendSleep();

        protected virtual void OnResume() => FormsApplication?.SendResume();

        /// <summary>The host pauses the activity (the player leaves the app).</summary>
        public void Pause() => OnPause();

        /// <summary>The host resumes the activity.</summary>
        public void Resume() => OnResume();
    }
}
