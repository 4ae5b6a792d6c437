using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json.Linq;
using PLEE.AppServices;
using PLEE.Model.Account;
using Xamarin.Forms;

namespace PLEE.Services
{
    /// <summary>
    /// The app's texts, from the server's string store for StringStoreEnvironment. Every entry is
    /// also put into Application.Current.Resources, since XAML reads them as DynamicResource and
    /// code reads them from Resources.
    /// </summary>
    public class StringService
    {
        readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        /// <summary>
        /// The string store to load, such as "MOBILE_CalvaVio".
        /// </summary>
        public string StringStoreEnvironment { get; set; }

        /// <summary>
        /// A missing key reads as the empty string.
        /// </summary>
        public string this[string key] => _strings.TryGetValue(key, out string value) ? value : string.Empty;

        public async Task Load(IApiServiceFactory factory)
        {
            Dictionary<string, string> store = await factory.CreateMobileAppService().GetStringStore(StringStoreEnvironment);
            foreach (var entry in store)
            {
                _strings[entry.Key] = entry.Value;
                Application.Current.Resources[entry.Key] = entry.Value;
            }
        }
    }

    /// <summary>
    /// The server's configuration values, by key.
    /// </summary>
    public class ConfigStore
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public object this[string key] => _values.TryGetValue(key, out object value) ? value : null;

        public T GetValue<T>(string key, T defaultValue)
        {
            if (!_values.TryGetValue(key, out object value) || value == null)
            {
                return defaultValue;
            }
            return value is JToken token ? token.ToObject<T>() : (T)Convert.ChangeType(value, typeof(T));
        }

        public void Fill(IDictionary<string, object> values)
        {
            _values.Clear();
            foreach (var entry in values)
            {
                _values[entry.Key] = entry.Value;
            }
        }
    }

    /// <summary>
    /// The configuration from the server, and the player's own values kept in
    /// Application.Current.Properties between runs.
    /// </summary>
    public class SettingsService
    {
        public ConfigStore ConfigStore { get; } = new ConfigStore();

        public LoginType LoginType => Enum.TryParse(ConfigStore.GetValue("MobileService.App.LoginType", nameof(LoginType.AccountNumber)), true, out LoginType type) ? type : LoginType.AccountNumber;

        public bool IsNewSignupRequired => ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false);

        static string Get(string key) => Application.Current.Properties.TryGetValue(key, out object value) ? value as string : null;

        static void Set(string key, string value)
        {
            if (value == null)
            {
                Application.Current.Properties.Remove(key);
            }
            else
            {
                Application.Current.Properties[key] = value;
            }
        }

        public string LastUsedUserName { get => Get(nameof(LastUsedUserName)); set => Set(nameof(LastUsedUserName), value); }

        public string LastUsedAccountNumber { get => Get(nameof(LastUsedAccountNumber)) ?? string.Empty; set => Set(nameof(LastUsedAccountNumber), value); }

        /// <summary>
        /// The default bet amounts of the last used account.
        /// </summary>
        public string UserDefaultBets
        {
            get => Get(LastUsedAccountNumber.ToUpper() + ".UserDefaultsBets");
            set => Set(LastUsedAccountNumber.ToUpper() + ".UserDefaultsBets", value);
        }

        public string SuggestionWindowSuccess { get => Get(nameof(SuggestionWindowSuccess)); set => Set(nameof(SuggestionWindowSuccess), value); }

        public string ResetPinSuccess { get => Get(nameof(ResetPinSuccess)); set => Set(nameof(ResetPinSuccess), value); }

        public string Environment { get => Get(nameof(Environment)); set => Set(nameof(Environment), value); }

        public Task Persist() => Application.Current.SavePropertiesAsync();
    }

    public enum MessageType
    {
        LoggedIn,
        LoggedOut,
        BalanceUpdated,
        DepositSucess,
        SendRateMyAppOpen,
        AppSuspended,
        PostResumeSessionValid,
        AppWentToBackground,
        AppWentToForeground,
        ScanLoginAndRegistrationResponse,
        PayPlusScreenAppeared,
    }

    /// <summary>
    /// App-wide messages between view models and services. A handler gets the messages of its type
    /// sent with its argument type (or with none, for the untyped form).
    /// </summary>
    public static class Messaging
    {
        class Subscription
        {
            public WeakReference Subscriber;
            public MessageType Type;
            public Type ArgsType;
            public Delegate Handler;
        }

        static readonly List<Subscription> Subscriptions = new List<Subscription>();

        static void Add(object subscriber, MessageType m, Type argsType, Delegate handler)
        {
            lock (Subscriptions)
            {
                Subscriptions.Add(new Subscription { Subscriber = new WeakReference(subscriber), Type = m, ArgsType = argsType, Handler = handler });
            }
        }

        public static void Subscribe(object subscriber, MessageType m, Action<object> callback) => Add(subscriber, m, null, callback);

        public static void Subscribe<TArgs>(object subscriber, MessageType m, Action<object, TArgs> callback) => Add(subscriber, m, typeof(TArgs), callback);

        public static void Unsubscribe(object subscriber, MessageType m) => Remove(subscriber, m, null);

        public static void Unsubscribe<TArgs>(object subscriber, MessageType m) => Remove(subscriber, m, typeof(TArgs));

        static void Remove(object subscriber, MessageType m, Type argsType)
        {
            lock (Subscriptions)
            {
                Subscriptions.RemoveAll(s => !s.Subscriber.IsAlive || (s.Subscriber.Target == subscriber && s.Type == m && s.ArgsType == argsType));
            }
        }

        static List<Subscription> Receivers(MessageType m, Type argsType)
        {
            lock (Subscriptions)
            {
                Subscriptions.RemoveAll(s => !s.Subscriber.IsAlive);
                return Subscriptions.Where(s => s.Type == m && s.ArgsType == argsType).ToList();
            }
        }

        public static void Send(object sender, MessageType m)
        {
            foreach (var s in Receivers(m, null))
            {
                ((Action<object>)s.Handler)(sender);
            }
        }

        public static void Send<TArgs>(object sender, MessageType m, TArgs args)
        {
            foreach (var s in Receivers(m, typeof(TArgs)))
            {
                ((Action<object, TArgs>)s.Handler)(sender, args);
            }
        }
    }

    /// <summary>
    /// Clears the cookies of the app's web views and of its service client (a platform service).
    /// </summary>
    public interface IClearCookies
    {
        void ClearAllCookies();
    }

    /// <summary>
    /// Alerts and toasts, shown over the page the player sees.
    /// </summary>
    public class InteractionService
    {
        /// <summary>
        /// The MessagingCenter message the platform shows a toast for; its argument is the text.
        /// </summary>
        public const string ToastMessage = "PLEE.Toast";

        static Page CurrentPage
        {
            get
            {
                Page page = Application.Current.MainPage;
                if (page == null)
                {
                    return null;
                }
                if (page.Navigation.ModalStack.Count > 0)
                {
                    return page.Navigation.ModalStack.Last();
                }
                return page is MasterDetailPage master ? master.Detail : page;
            }
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return CurrentPage?.DisplayAlert(title, message, cancel) ?? Task.CompletedTask;
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            return CurrentPage?.DisplayAlert(title, message, accept, cancel) ?? Task.FromResult(false);
        }

        /// <summary>
        /// Asks the player for a text; null when cancelled.
        /// </summary>
        public Task<string> DisplayPrompt(string title, string message, string initialValue)
        {
            return CurrentPage?.DisplayPromptAsync(title, message, initialValue: initialValue) ?? Task.FromResult<string>(null);
        }

        public void Toast(string title, string message)
        {
            MessagingCenter.Send<object, string>(this, ToastMessage, title + ": " + message);
        }
    }
}
