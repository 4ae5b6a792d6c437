using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GalaSoft.MvvmLight;
using PLEE.ViewModels;
using PLEE.ViewModels.Account;
using PLEE.ViewModels.Settings;
using Xamarin.Forms;

namespace PLEE.MVVM
{
    /// <summary>
    /// Maps a key to the page type shown for it.
    /// </summary>
    public interface INavigationService<TKey>
    {
        void Register<TPage>(TKey key) where TPage : Page;
    }

    /// <summary>
    /// The view models the framework builds, as the brand app makes them. The brand sets them
    /// when it starts; they are read when a view model is needed.
    /// </summary>
    public static class ViewModelFactory
    {
        public static Func<VmMain> MainViewModelFactory { get; set; }
        public static Func<VmMain, VmMainMenu> MainMenuViewModelFactory { get; set; }
        public static Func<string, VmLogin> LoginViewModelFactory { get; set; }
        public static Func<VmMyAccount> MyAccountViewModelFactory { get; set; } = () => new VmMyAccount();
        public static Func<VmSettingsMenu> SettingsMenuViewModelFactory { get; set; } = () => new VmSettingsMenu();
    }

    /// <summary>
    /// The brand's pages and views that framework pages are built from, by key.
    /// </summary>
    public static class ViewFactory
    {
        static readonly Dictionary<string, Func<Page>> PageFactories = new Dictionary<string, Func<Page>>();
        static readonly Dictionary<string, Func<View>> ViewFactories = new Dictionary<string, Func<View>>();

        public static void RegisterPageFactory(string key, Func<Page> f) => PageFactories[key] = f;

        public static void RegisterViewFactory(string key, Func<View> f) => ViewFactories[key] = f;

        public static Page CreatePage(string key) => PageFactories.TryGetValue(key, out var f) ? f() : null;

        public static View CreateView(string key) => ViewFactories.TryGetValue(key, out var f) ? f() : null;
    }

    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }
        bool Check(T value);
    }

    /// <summary>
    /// A value checked against its rules whenever it changes; Errors holds the messages of the
    /// rules it breaks.
    /// </summary>
    public class ValidatableObject<T> : ObservableObject
    {
        T _value;
        bool _isValid = true;
        List<string> _errors = new List<string>();

        public List<IValidationRule<T>> Validations { get; } = new List<IValidationRule<T>>();

        public T Value
        {
            get => _value;
            set
            {
                _value = value;
                RaisePropertyChanged(nameof(Value));
                Validate();
            }
        }

        public bool IsValid
        {
            get => _isValid;
            private set => Set(nameof(IsValid), ref _isValid, value);
        }

        public List<string> Errors
        {
            get => _errors;
            private set => Set(nameof(Errors), ref _errors, value);
        }

        public bool Validate()
        {
            Errors = Validations.Where(v => !v.Check(Value)).Select(v => v.ValidationMessage).ToList();
            IsValid = Errors.Count == 0;
            return IsValid;
        }
    }

    /// <summary>
    /// A length between a minimum and a maximum.
    /// </summary>
    public class LengthRule : IValidationRule<string>
    {
        readonly int _min;
        readonly int _max;

        public LengthRule(int min, int max)
        {
            _min = min;
            _max = max;
        }

        public string ValidationMessage { get; set; }

        public bool Check(string value) => !string.IsNullOrEmpty(value) && value.Length >= _min && (_max <= 0 || value.Length <= _max);
    }

    /// <summary>
    /// The same text as another value.
    /// </summary>
    public class MatchRule : IValidationRule<string>
    {
        readonly Func<string> _other;

        public MatchRule(Func<string> other)
        {
            _other = other;
        }

        public string ValidationMessage { get; set; }

        public bool Check(string value) => !string.IsNullOrEmpty(value) && value == _other();
    }
}
