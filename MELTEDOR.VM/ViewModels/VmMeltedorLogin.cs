/*
 * Drives a sign-in screen. It exposes bindable flags, colours, placeholder text and glyph strings
 * that are worked out from config values read through the settings stores and from `_strings`
 * lookups. The constructor sets the initial tints, the placeholder, the reset-PIN and suggestion
 * notices, and the verify-account text. The SettingValidation override fixes the login type,
 * keypad modes and length limits, which LoginCanExecute then reads on every evaluation to refresh
 * validity state and return whether sign-in may proceed. DoLogin calls the mobile player service,
 * and the web commands open modal workflows while holding a "Navigating" busy token.
 * OnIsBusyChanged re-raises those commands' CanExecute.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Model;
using PLEE.Services;
using PLEE.ServiceModel.Account;
using Xamarin.Forms;
using PLEE.Model.Account;

namespace MELTEDOR.ViewModels
{
    /// <summary>
    /// Sign-in screen view model. Most validation and colour state is recomputed inside
    /// LoginCanExecute, so bound fields stay in step with whether the login command is enabled.
    /// </summary>
    public class VmMeltedorLogin : PLEE.ViewModels.VmLogin, IVmRgFooter
    {
        #region Fields
        /// <summary>
        /// Resolved from SimpleIoc in the constructor. It pushes and pops the modal web workflows
        /// in the command handlers and in the PostLogin fault path of DoLogin.
        /// </summary>
        private readonly NavigationService2 _nav;
        /// <summary>
        /// Assigned once in the constructor to FocusUnFocusCommandExecutedAsync. That handler takes
        /// a string parameter and handles both gaining and losing focus, not only unfocus.
        /// </summary>
        public ICommand EntryUnfocused { get; protected set; }
        /// <summary>
        /// Assigned once in the constructor to PasswordFocusUnFocusCommandExecutedAsync, which
        /// takes the same string parameter convention as EntryUnfocused.
        /// </summary>
        public ICommand PasswordEntryfocused { get; protected set; }
        /// <summary>
        /// Cached once from `_strings["LoginUserNamePlaceholder"]` in the constructor. It is shown
        /// again only when the user-name entry loses focus while the name is empty.
        /// </summary>
        private string UserNameplaceHolderValue;
        /// <summary>
        /// Resolved from SimpleIoc in the constructor. It is read for ResetPinSuccess and
        /// SuggestionWindowSuccess, and for the EnableForgotPassword config value. Other config
        /// reads in this class go through `_settings`.
        /// </summary>
        private readonly SettingsService Settings;
        #endregion

        #region Properties

        /// <summary>
        /// Both backing fields start true, so the keypads report numeric until SettingValidation
        /// assigns the real modes.
        /// </summary>
        bool _isKeyPadNumuric = true;
        bool _isUserKeyPadNumuric = true;

        /// <summary>
        /// Read from the config store on every get, defaulting to true when the key is absent.
        /// Nothing raises a change notification for it, so a binding sees only the value current
        /// when it reads.
        /// </summary>
        public bool EnableForgotPassword
        {
            get
            {
                return Settings.ConfigStore.GetValue("MobileService.App.EnableForgotPassword", true);
            }
        }
        public const string EmailAddressValidationPattern = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
        const string emailRegex = @"^[^\W_](?:[\w.-]*[^\W_])?@(?:\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.|(?:[\w-]+\.)+)(?:[a-zA-Z]{2,3}|[0-9]{1,3})\]?$";
        /// <summary>
        /// This also matches the empty string, so LoginCanExecute tests for an empty user name
        /// before it uses this pattern.
        /// </summary>
        const string numberCharacterRegex = "^[0-9]*$";
        /// <summary>
        /// Set only by SettingValidation. When true, LoginCanExecute takes its first branch, which
        /// validates the user name against EmailAddressValidationPattern. Like most setters here,
        /// it skips the notification when the value is unchanged.
        /// </summary>
        bool _isEmail;
        public bool IsEmail
        {
            get { return _isEmail; }
            private set
            {
                if (_isEmail == value) { return; }
                _isEmail = value;
                RaisePropertyChanged("IsEmail");
            }
        }

        bool _isEmailOrAcctNumber;
        public bool IsEmailOrAcctNumber
        {
            get { return _isEmailOrAcctNumber; }
            private set
            {
                if (_isEmailOrAcctNumber == value) { return; }
                _isEmailOrAcctNumber = value;
                RaisePropertyChanged("IsEmailOrAcctNumber");
            }
        }
        /// <summary>
        /// True only for an AccountNumber login whose keypad setting is "Alphanumeric". Together
        /// with IsAccountNumber and IsUserKeyPadNumeric, it decides which LoginCanExecute branch
        /// runs.
        /// </summary>
        bool _isAlphaNumeric;
        public bool IsAlphaNumeric
        {
            get { return _isAlphaNumeric; }
            private set
            {
                if (_isAlphaNumeric == value) { return; }
                _isAlphaNumeric = value;
                RaisePropertyChanged("IsAlphaNumeric");
            }
        }

        /// <summary>
        /// Holds the lower-cased "DynamicOption" text. For example, a stored "Email" becomes
        /// "email". It is only published as a property, and LoginCanExecute does not read it.
        /// </summary>
        string _loginTypeValue;
        public string LoginTypeValue
        {
            get { return _loginTypeValue; }
            private set
            {
                if (_loginTypeValue == value) { return; }
                _loginTypeValue = value;
                RaisePropertyChanged("LoginTypeValue");
            }
        }

        /// <summary>
        /// Computed once in the constructor from Settings.ResetPinSuccess. It stays the same for
        /// the life of the instance, even after the notice is hidden.
        /// </summary>
        string _passwordAlertMessage;
        public string PasswordAlertMessage
        {
            get { return _passwordAlertMessage; }
            private set
            {
                if (_passwordAlertMessage == value) { return; }
                _passwordAlertMessage = value;
                RaisePropertyChanged("PasswordAlertMessage");
            }
        }

        /// <summary>
        /// Set by SettingValidation. It is true in the fallback case where no "DynamicOption" is
        /// stored, so an account-number login is the default.
        /// </summary>
        bool _isAccountNumber;
        public bool IsAccountNumber
        {
            get { return _isAccountNumber; }
            private set
            {
                if (_isAccountNumber == value) { return; }
                _isAccountNumber = value;
                RaisePropertyChanged("IsAccountNumber");
            }
        }


        /// <summary>
        /// Starts true and is set back to true at the start of DoLogin. ShowHidePasswordCommand
        /// toggles it, and each change is paired with changePasswordImage so the glyph matches.
        /// </summary>
        bool _showHidePassword;
        public bool ShowHidePassword
        {
            get { return _showHidePassword; }
            private set
            {
                if (_showHidePassword == value) { return; }
                _showHidePassword = value;
                RaisePropertyChanged("ShowHidePassword");
            }
        }

        /// <summary>
        /// Written only through AddDataToPlaceHolderTextField, together with PlaceHolderText. It is
        /// true while the placeholder text is cleared.
        /// </summary>
        bool _showHideUserPlaceHolder;
        public bool ShowHideUserPlaceHolder
        {
            get { return _showHideUserPlaceHolder; }
            private set
            {
                if (_showHideUserPlaceHolder == value) { return; }
                _showHideUserPlaceHolder = value;
                RaisePropertyChanged("ShowHideUserPlaceHolder");
            }
        }

        /// <summary>
        /// In the email branch and the non-numeric fallback, it is true only for a non-empty name
        /// that fails EmailAddressValidationPattern. Every other branch forces it false.
        /// FocusUnFocusCommandExecutedAsync reads it to choose the red tint.
        /// </summary>
        bool _showHideUserError;
        public bool ShowHideUserError
        {
            get { return _showHideUserError; }
            private set
            {
                if (_showHideUserError == value) { return; }
                _showHideUserError = value;
                RaisePropertyChanged("ShowHideUserError");
            }
        }

        /// <summary>
        /// Unlike most properties here, the setter is public and raises the notification even when
        /// the value is unchanged.
        /// </summary>
        string _errorText;
        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                _errorText = value;
                RaisePropertyChanged("ErrorText");
            }
        }

        int _passwordCursorPosition;
        public int PasswordCursorPosition
        {
            get { return _passwordCursorPosition; }
            private set
            {
                _passwordCursorPosition = value;
                RaisePropertyChanged("PasswordCursorPosition");
            }
        }

        /// <summary>
        /// Like the other limits below, it is filled by SettingValidation from a `_strings` entry
        /// through StringToIntConverter, and the setter always raises.
        /// </summary>
        int _UserMaxLength;
        public int UserMaxLength
        {
            get { return _UserMaxLength; }
            set 
            {
               _UserMaxLength = value;
               RaisePropertyChanged("UserMaxLength");
            }
        }

        /// <summary>
        /// Fixed at 254 by SettingValidation, not read from `_strings`.
        /// </summary>
        int _EmailMaxLength;
        public int EmailMaxLength
        {
            get { return _EmailMaxLength; }
            set
            {
                _EmailMaxLength = value;
                RaisePropertyChanged("EmailMaxLength");
            }
        }

        /// <summary>
        /// Compared with "&gt;=" in LoginCanExecute. For example, with a minimum of 6, "12345" gets
        /// the invalid colour and cannot sign in, while "123456" passes the length check.
        /// </summary>
        int _UserMinLength;
        public int UserMinLength
        {
            get { return _UserMinLength; }
            set
            {
                _UserMinLength = value;
                RaisePropertyChanged("UserMinLength");
            }
        }

        /// <summary>
        /// Only the minimum lengths take part in LoginCanExecute. This maximum is published as a
        /// property and copied into EmailPasswordMaxLength.
        /// </summary>
        int _PasswordMaxLength;
        public int PasswordMaxLength
        {
            get { return _PasswordMaxLength; }
            set
            {
                _PasswordMaxLength = value;
                RaisePropertyChanged("PasswordMaxLength");
            }
        }

        int _EmailPasswordMaxLength;
        public int EmailPasswordMaxLength
        {
            get { return _EmailPasswordMaxLength; }
            set
            {
                _EmailPasswordMaxLength = value;
                RaisePropertyChanged("EmailPasswordMaxLength");
            }
        }

        /// <summary>
        /// Compared with "&gt;=" against the password length. With a minimum of 4, "123" is invalid
        /// and "1234" is valid. With a minimum of 0, any non-empty password is valid.
        /// </summary>
        int _PasswordMinLength;
        public int PasswordMinLength
        {
            get { return _PasswordMinLength; }
            set
            {
                _PasswordMinLength = value;
                RaisePropertyChanged("PasswordMinLength");
            }
        }

        string _placeHolderText;
        public string PlaceHolderText
        {
            get { return _placeHolderText; }
            private set
            {
                if (_placeHolderText == value) { return; }
                _placeHolderText = value;
                RaisePropertyChanged("PlaceHolderText");
            }
        }

        /// <summary>
        /// Holds one of two glyph strings chosen by changePasswordImage from ShowHidePassword.
        /// </summary>
        string _showhideImage;
        public string ShowhideImage
        {
            get { return _showhideImage; }
            private set
            {
                if (_showhideImage == value) { return; }
                _showhideImage = value;
                RaisePropertyChanged("ShowhideImage");
            }
        }

        /// <summary>
        /// Assigned by the email branch, the alphanumeric branch and the fallback branches of
        /// LoginCanExecute, but not by the numeric account-number branch.
        /// SetEmailEntryFieldTintColor and the user focus handler read it to choose the icon and
        /// tint.
        /// </summary>
        bool _validUser;
        public bool ValidUser
        {
            get { return _validUser; }
            private set
            {
                if (_validUser == value) { return; }
                _validUser = value;
                RaisePropertyChanged("ValidUser");
            }
        }

        /// <summary>
        /// True when the password is non-empty and at least PasswordMinLength long. Each
        /// LoginCanExecute branch that sets it also copies it to ShowPasswordSuccessImage.
        /// </summary>
        bool _validPassword;
        public bool ValidPassword
        {
            get { return _validPassword; }
            private set
            {
                if (_validPassword == value) { return; }
                _validPassword = value;
                RaisePropertyChanged("ValidPassword");
            }
        }

        /// <summary>
        /// Chosen from the "ValidLoginEntry" and "InValidLoginEntry" application resources. An
        /// empty name always gets the invalid resource.
        /// </summary>
        Color _validUserColor;
        public Color ValidUserColor
        {
            get { return _validUserColor; }
            private set
            {
                if (_validUserColor == value) { return; }
                _validUserColor = value;
                RaisePropertyChanged("ValidUserColor");
            }
        }

        /// <summary>
        /// Uses the same two resources as ValidUserColor, with the same rule as ValidPassword: the
        /// valid resource only for a non-empty password at least PasswordMinLength long.
        /// </summary>
        Color _validPasswordColor;
        public Color ValidPasswordColor
        {
            get { return _validPasswordColor; }
            private set
            {
                if (_validPasswordColor == value) { return; }
                _validPasswordColor = value;
                RaisePropertyChanged("ValidPasswordColor");
            }
        }


        /// <summary>
        /// Written by SetTintColorForUser, by SetUserEntryFieldDefaultTintColor, and directly set
        /// to white in the digits-only fallback branch of LoginCanExecute.
        /// </summary>
        Color _validUserTintColor;
        public Color ValidUserTintColor
        {
            get { return _validUserTintColor; }
            private set
            {
                if (_validUserTintColor == value) { return; }
                _validUserTintColor = value;
                RaisePropertyChanged("ValidUserTintColor");
            }
        }

        /// <summary>
        /// Written by the password focus handler and by SetPasswordEntryFieldDefaultTintColor. In
        /// the new sign-up flow it is always white.
        /// </summary>
        Color _validPasswordTintColor;
        public Color ValidPasswordTintColor
        {
            get { return _validPasswordTintColor; }
            private set
            {
                if (_validPasswordTintColor == value) { return; }
                _validPasswordTintColor = value;
                RaisePropertyChanged("ValidPasswordTintColor");
            }
        }

        /// <summary>
        /// Unlike the flags above, this setter raises the notification even when the value is
        /// unchanged. The same holds for IsUserKeyPadNumeric and IsPasswordRules.
        /// </summary>
        public bool IsKeyPadNumeric
        {
            get { return _isKeyPadNumuric; }
            private set
            {
                _isKeyPadNumuric = value;
                RaisePropertyChanged("IsKeyPadNumeric");
            }
        }

        /// <summary>
        /// False for Email logins and for a keypad setting of "Both". LoginCanExecute's numeric
        /// account-number branch requires it to be true.
        /// </summary>
        public bool IsUserKeyPadNumeric
        {
            get { return _isUserKeyPadNumuric; }
            private set
            {
                _isUserKeyPadNumuric = value;
                RaisePropertyChanged("IsUserKeyPadNumeric");
            }
        }

        bool _isPasswordRules;
        public bool IsPasswordRules
        {
            get { return _isPasswordRules; }
            private set
            {
                _isPasswordRules = value;
                RaisePropertyChanged("IsPasswordRules");
            }
        }

        /// <summary>
        /// Set only in the constructor. At most one of ShowHideNewResetPin and ShowHideOldResetPin
        /// is true, depending on the sign-up flow flag.
        /// </summary>
        bool _showHideNewResetPin;
        public bool ShowHideNewResetPin
        {
            get { return _showHideNewResetPin; }
            private set
            {
                if (_showHideNewResetPin == value) { return; }
                _showHideNewResetPin = value;
                RaisePropertyChanged("ShowHideNewResetPin");
            }
        }

        bool _showHideOldResetPin;
        public bool ShowHideOldResetPin
        {
            get { return _showHideOldResetPin; }
            private set
            {
                if (_showHideOldResetPin == value) { return; }
                _showHideOldResetPin = value;
                RaisePropertyChanged("ShowHideOldResetPin");
            }
        }
        #endregion

        /// <summary>
        /// The order matters. The tint defaults and commands are set before the placeholder and
        /// notices, and the reset-PIN flags are read from Settings.ResetPinSuccess, which this
        /// constructor doesn't clear.
        /// </summary>
        public VmMeltedorLogin(string defaultUserName)
            : base(defaultUserName)
        {
            // Both services must be resolved before anything else in the constructor, because the
            // suggestion-window and reset-PIN logic below read Settings.
            _nav = SimpleIoc.Default.GetInstance<NavigationService2>();
            Settings = SimpleIoc.Default.GetInstance<SettingsService>();

            // The password success image starts hidden until LoginCanExecute first sets it from
            // ValidPassword.
            ShowPasswordSuccessImage = false;
            // The password starts masked. changePasswordImage is called further down so the glyph
            // matches this value.
            ShowHidePassword = true;
            SetPasswordEntryFieldDefaultTintColor();
            // The suggestion window appears only in the new sign-up flow, and only until
            // Settings.SuggestionWindowSuccess holds a value.
            if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
            {
                ShowHideSuggestionWindow = string.IsNullOrEmpty(Settings.SuggestionWindowSuccess)?true:false;
            }
            else
            {
                ShowHideSuggestionWindow = false;
                // Only the old flow assigns a default user tint here. In the new flow,
                // ValidUserTintColor stays unassigned until a focus handler or LoginCanExecute
                // sets it.
                SetUserEntryFieldDefaultTintColor();
            }
            changePasswordImage(ShowHidePassword);
            // Both focus commands are created eagerly here, unlike the lazily created
            // RelayCommands further down.
            EntryUnfocused = new Xamarin.Forms.Command(FocusUnFocusCommandExecutedAsync);
            PasswordEntryfocused = new Xamarin.Forms.Command(PasswordFocusUnFocusCommandExecutedAsync);
            // The placeholder is looked up once. Later changes to `_strings` do not reach this
            // cached value.
            UserNameplaceHolderValue = _strings["LoginUserNamePlaceholder"].ToString();
            // The placeholder text shows only while the user name is empty.
            // ShowHideUserPlaceHolder is true exactly when the user name is non-empty.
            AddDataToPlaceHolderTextField(string.IsNullOrEmpty(this.UserName) ? UserNameplaceHolderValue : string.Empty, (string.IsNullOrEmpty(this.UserName) ? false : ((this.UserName.Length > 0) ? true : false)));
            // Builds VerifyAccountGovID and DepositFunds. Tappable spans created there bind
            // NavigateToWebPage, which its getter creates on first use.
            AddVerifyAccountData();
            // Both branches take visibility from whether ResetPinSuccess is set. The flag decides
            // which notice, new or old, follows it; the other is forced false.
            if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
            {
                ShowHideOldResetPin = false;
                ShowHideResetPinPage = string.IsNullOrEmpty(Settings.ResetPinSuccess) ? false : true;
                ShowHideNewResetPin = ShowHideResetPinPage;
            }
            else
            {
                ShowHideNewResetPin = false;
                ShowHideResetPinPage = (string.IsNullOrEmpty(Settings.ResetPinSuccess) ? false:true);
                ShowHideOldResetPin = ShowHideResetPinPage;
            }
            
            // This is empty when no notice is shown. "ResetSuccess" (case-insensitive) picks
            // Login.PasswordAlertMessage, and any other non-empty value picks
            // Login.PasswordAlertMessage1.
            PasswordAlertMessage = ShowHideResetPinPage ? (string.IsNullOrEmpty(Settings.ResetPinSuccess) ? string.Empty : (string.Equals(Settings.ResetPinSuccess, "ResetSuccess", StringComparison.OrdinalIgnoreCase) ? _strings["Login.PasswordAlertMessage"].ToString() : _strings["Login.PasswordAlertMessage1"].ToString())) : string.Empty;

            // In the new flow the notice hides itself once, 5 seconds later. The callback returns
            // false, so the timer doesn't repeat. RemoveResetPin is also called there. The old
            // flow instead calls it at the start of DoLogin.
            if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false) && ShowHideResetPinPage)
            {
                Device.StartTimer(TimeSpan.FromSeconds(5), () => {
                    ShowHideResetPinPage = false;
                    // Runs only when the 5-second timer fires, after the notice has been hidden.
                    _main.RemoveResetPin();
                    return false;
                });
            }
        }

        /// <summary>
        /// Reads the login type stored under "DynamicOption" in Application.Current.Properties.
        /// Without it, the screen falls back to a numeric account-number login.
        /// </summary>
        protected override void SettingValidation()
        {
            // When the key is absent, the else branch applies fixed numeric account-number
            // defaults, and no config keypad values are read.
            if (Application.Current.Properties.ContainsKey("DynamicOption"))
            {
                // The stored property object is turned into text with ToString before it is parsed
                // and lower-cased.
                var strValue = Application.Current.Properties["DynamicOption"].ToString();
                // Enum.Parse throws unless the stored text is a LoginType member name, with
                // matching case.
                var value = (LoginType)Enum.Parse(typeof(LoginType), strValue);
                LoginTypeValue = strValue.ToLower();
                // Defaults to a numeric password keypad when the config key is absent.
                IsKeyPadNumeric = _settings.ConfigStore.GetValue("MobileService.App.Password.IsNumeric", true);
                // Password rules can apply only when the password keypad isn't numeric.
                IsPasswordRules = !IsKeyPadNumeric && _settings.ConfigStore.GetValue("MobileService.App.EnablePasswordRules", false);
                // Email always gets a text keypad. Other types get a numeric one unless the keypad
                // setting is "Both", compared case-insensitively.
                IsUserKeyPadNumeric = (value == LoginType.Email) ? false : (((_main.DynamicLoginKeypadvalue.ToLower() == "Both".ToLower()) ? false : true));
                // Alphanumeric applies only to account-number login with the keypad setting
                // "Alphanumeric".
                IsAlphaNumeric = (value == LoginType.AccountNumber) ? ((_main.DynamicLoginKeypadvalue.ToLower() == "Alphanumeric".ToLower()) ? true : false) : false;
                // If the parsed value is neither Email nor AccountNumber, both flags and
                // IsAlphaNumeric are false, so LoginCanExecute falls through to its last branch.
                // That branch accepts either digits or an email address.
                IsEmail = (value == LoginType.Email);
                IsAccountNumber = (value == LoginType.AccountNumber);
            }
            else
            {
                // Fallback for a missing "DynamicOption". These values send LoginCanExecute to the
                // numeric account-number branch.
                IsEmail = false;
                IsAccountNumber = true;
                IsUserKeyPadNumeric = true;
                IsKeyPadNumeric = true;
                IsPasswordRules = false;
                IsAlphaNumeric = false;
            }
            // Missing or non-numeric limit strings become 0. With a minimum of 0, any non-empty
            // value passes the length check.
            UserMaxLength = StringToIntConverter(_strings["LoginUserNameMaxlimit"].ToString());
            UserMinLength = StringToIntConverter(_strings["LoginUserNameMinlimit"].ToString());
            PasswordMaxLength = StringToIntConverter(_strings["LoginPasswordMaxlimit"].ToString());
            PasswordMinLength = StringToIntConverter(_strings["LoginPasswordMinlimit"].ToString());
            // The e-mail fields take an address of up to 254 characters and the password limit.
            EmailMaxLength = 254;
            // The e-mail password limit follows the same "LoginPasswordMaxlimit" string as the
            // ordinary password limit.
            EmailPasswordMaxLength = PasswordMaxLength;
        }

        /// <summary>
        /// Only the exact parameter "Focus" counts as focus. Any other non-empty string is treated
        /// as unfocus, and null or empty is ignored.
        /// </summary>
        private void PasswordFocusUnFocusCommandExecutedAsync(object param)
        {
            // The parameter must be a string or null. Any other type makes this cast throw
            // InvalidCastException.
            var isfocus = (string)param;
            if (string.IsNullOrEmpty(isfocus)) return;

            // The comparison is ordinal and case-sensitive, so "focus" in lower case is handled as
            // unfocus.
            if (isfocus == "Focus")
            {
                // The new sign-up flow keeps the password tint white whether or not the field has
                // focus.
                if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
                {
                    ValidPasswordTintColor = Color.White;                    
                }
                else
                {
                    // The old flow switches between the focus and unfocus colour resources.
                    ValidPasswordTintColor = (Color)Application.Current.Resources["LoginEntryFocusColor"];
                }

            }
            else
            {
                if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
                {
                    ValidPasswordTintColor = Color.White;
                }
                else
                {
                    ValidPasswordTintColor = (Color)Application.Current.Resources["LoginEntryUnFocusColor"];
                }
            }


        }

        /// <summary>
        /// Parameter handling is the same as for the password entry. On focus the placeholder is
        /// cleared and marked shown. On unfocus it goes back to the placeholder only if the user
        /// name is empty.
        /// </summary>
        private void FocusUnFocusCommandExecutedAsync(object param)
        {
            // The same string-cast and empty-parameter rules as the password handler apply here.
            var isfocus = (string)param;
            if (string.IsNullOrEmpty(isfocus)) return;

            // A worked trace: "Focus" gives an empty text with the flag true. Unfocus with an
            // empty name gives the cached placeholder with the flag false. Unfocus with "abc"
            // gives an empty text with the flag true.
            AddDataToPlaceHolderTextField(((isfocus == "Focus") ? string.Empty : (string.IsNullOrEmpty(this.UserName) ? UserNameplaceHolderValue : string.Empty)), ((isfocus == "Focus") ? true : (string.IsNullOrEmpty(this.UserName) ? false : ((this.UserName.Length > 0) ? true : false))));
                if (isfocus == "Focus")
            {

                // In the new flow, focus doesn't change the tint. Success colour is used for a
                // valid name, red when an error is shown, and the unfocus colour otherwise.
                if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
                {
                    // Both focus states run the same three-way choice in the new flow. When
                    // ValidUser is true, the unfocus colour argument is ignored, because
                    // SetTintColorForUser then uses the success colour.
                    if (ValidUser)
                    {
                        SetTintColorForUser((Color)Application.Current.Resources["LoginEntryUnFocusColor"],true);
                    }
                    else if (!ShowHideUserError)
                    {
                        SetTintColorForUser((Color)Application.Current.Resources["LoginEntryUnFocusColor"],false);
                    }
                    else
                    {
                        SetTintColorForUser(Color.Red,false);
                    }                    
                }
                else
                {
                    // The old flow never shows the success or red tint from these handlers, only
                    // the focus or unfocus resource colour.
                    SetTintColorForUser((Color)Application.Current.Resources["LoginEntryFocusColor"],false);
                }

            }
            else
            {
                if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
                {
                    if (ValidUser)
                    {
                        SetTintColorForUser((Color)Application.Current.Resources["LoginEntryUnFocusColor"],true);
                    }
                    else if(!ShowHideUserError)
                    {
                        SetTintColorForUser((Color)Application.Current.Resources["LoginEntryUnFocusColor"],false);
                    }
                    else
                    {
                        SetTintColorForUser(Color.Red,false);
                    }
                }
                else
                {
                    // The old flow always restores the unfocus colour, whatever the user name's
                    // validity.
                    SetTintColorForUser((Color)Application.Current.Resources["LoginEntryUnFocusColor"],false);
                }
            }
        }

        /// <summary>
        /// When isValid is true, the color argument is ignored and the success text colour is used
        /// instead.
        /// </summary>
        private void SetTintColorForUser(Color color, bool isValid)
        {
            // Every user-tint change outside the constructor defaults and the digits-only fallback
            // branch goes through here.
            if (isValid)
            {
                ValidUserTintColor = (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"];
            }
            else
            {
                ValidUserTintColor = color;
            }
        }

        /// <summary>
        /// Sets the visibility flag before the text.
        /// </summary>
        void AddDataToPlaceHolderTextField(string value, bool valueBool)
        {
            // Called from the constructor and from the user-entry focus handler. Both pass a flag
            // that is true whenever the text passed is empty, except for an empty name losing
            // focus.
            ShowHideUserPlaceHolder = valueBool;
            PlaceHolderText = value;
        }

        /// <summary>
        /// override from VmLogin Screen
        /// Set Logic for login text field CanExecute Condition
        /// </summary>
        /// <returns></returns>
        protected override bool LoginCanExecute()
        {
            // Each evaluation writes many bound properties as a side effect and then returns the
            // enable state. The branches are tried in order: email; numeric account number;
            // alphanumeric; and finally a fallback that sniffs digits or email.
            if (this.IsEmail)
            {

                // The error shows only for a non-empty name that fails the email pattern. An empty
                // name gets the invalid colour but no error message.
                ShowHideUserError = Regex.IsMatch(string.IsNullOrEmpty(this.UserName) ? string.Empty : this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase);
                ShowHideUserError = string.IsNullOrEmpty(this.UserName) ? false : (!ShowHideUserError);
                // For an empty name the message text is still set, because the pattern fails on
                // the empty string. ShowHideUserError keeps it hidden.
                ErrorText = Regex.IsMatch(string.IsNullOrEmpty(this.UserName) ? string.Empty : this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase) ? string.Empty : "Please enter a valid email address";
                ValidUserColor = string.IsNullOrEmpty(this.UserName) ? (Color)Application.Current.Resources["InValidLoginEntry"] : (Regex.IsMatch(this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase)) ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                // ValidUser is true only when the pattern matches. This branch does not call
                // SetEmailEntryFieldTintColor, so the icon and tint are left as they were.
                ValidUser = Regex.IsMatch(string.IsNullOrEmpty(this.UserName) ? string.Empty : this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase);

                ValidPasswordColor = string.IsNullOrEmpty(this.Password) ? (Color)Application.Current.Resources["InValidLoginEntry"] :
                    this.Password.Length >= PasswordMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                ValidPassword = string.IsNullOrEmpty(this.Password) ? false : this.Password.Length >= PasswordMinLength ? true : false;
                // The success image tracks ValidPassword in every branch that sets it.
                ShowPasswordSuccessImage = ValidPassword;
                return !String.IsNullOrEmpty(this.UserName) && !String.IsNullOrEmpty(this.Password)

                      && !IsBusy
                      && this.Password.Length >= PasswordMinLength
                      && Regex.IsMatch(this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase);
            }

            else if ((this.IsAccountNumber && (this.IsUserKeyPadNumeric && (this.IsAlphaNumeric == false))) || (this.IsAccountNumber && (this.IsUserKeyPadNumeric && (this.IsAlphaNumeric == true) && !((bool)Xamarin.Forms.Application.Current.Resources["IsUserFieldGreenTintColorApplicable"]))))
            {
                ShowHideUserError = false;
                ErrorText = string.Empty;

                // This branch checks only lengths and hides the e-mail success image. It leaves
                // ValidUser and the user tint as they were.
                ShowEmailSuccessImage = false;
                ValidUserColor = string.IsNullOrEmpty(this.UserName) ? (Color)Application.Current.Resources["InValidLoginEntry"] : this.UserName.Length >= UserMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                ValidPasswordColor = string.IsNullOrEmpty(this.Password) ? (Color)Application.Current.Resources["InValidLoginEntry"] :
                    this.Password.Length >= PasswordMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                ValidPassword = string.IsNullOrEmpty(this.Password) ? false : this.Password.Length >= PasswordMinLength ? true : false;

                ShowPasswordSuccessImage = ValidPassword;
                // For example, with UserMinLength 6 and PasswordMinLength 4, "12345" with "9999"
                // returns false, and "123456" with "9999" returns true when not busy.
                return !String.IsNullOrEmpty(this.UserName) && !String.IsNullOrEmpty(this.Password)

                      && !IsBusy
                      && (this.Password.Length >= PasswordMinLength)
                      && !(this.UserName.Length < UserMinLength);

            }

            else if (this.IsAlphaNumeric)
            {
                // Reached for alphanumeric logins when the user keypad isn't numeric or the
                // green-tint resource is true. Only lengths are checked, with no pattern.
                ShowHideUserError = false;


                ValidUserColor = string.IsNullOrEmpty(this.UserName) ? (Color)Application.Current.Resources["InValidLoginEntry"] : this.UserName.Length >= UserMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                ValidUser = string.IsNullOrEmpty(this.UserName) ? false : this.UserName.Length >= UserMinLength ? true : false;
                // This must come after ValidUser is assigned, because SetEmailEntryFieldTintColor
                // reads ValidUser to pick the icon and tint.
                SetEmailEntryFieldTintColor();

                ValidPasswordColor = string.IsNullOrEmpty(this.Password) ? (Color)Application.Current.Resources["InValidLoginEntry"] :
                    this.Password.Length >= PasswordMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                ValidPassword = string.IsNullOrEmpty(this.Password) ? false : this.Password.Length >= PasswordMinLength ? true : false;
                ShowPasswordSuccessImage = ValidPassword;

                return !String.IsNullOrEmpty(this.UserName) && !String.IsNullOrEmpty(this.Password)

                      && !IsBusy
                      && (this.Password.Length >= PasswordMinLength)
                      && !(this.UserName.Length < UserMinLength);

            }
            else
            {
                // With an empty name the return expression is always false. Only colours and the
                // tint are refreshed.
                if (string.IsNullOrEmpty(this.UserName))
                {
                    ShowHideUserError = false;
                    ValidUserColor = string.IsNullOrEmpty(this.UserName) ? (Color)Application.Current.Resources["InValidLoginEntry"] : this.UserName.Length >= UserMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                    ValidPasswordColor = string.IsNullOrEmpty(this.Password) ? (Color)Application.Current.Resources["InValidLoginEntry"] :
                    this.Password.Length >= PasswordMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                    // ErrorText keeps its previous value here. Only the error's visibility is
                    // cleared.
                    ValidUser = false;
                    SetEmailEntryFieldTintColor();
                    return !String.IsNullOrEmpty(this.UserName) && !String.IsNullOrEmpty(this.Password)

                                               && !IsBusy
                                               && (this.Password.Length >= PasswordMinLength)
                                               && !(this.UserName.Length < UserMinLength);
                }
               
                else if (Regex.IsMatch(this.UserName, numberCharacterRegex))
                {
                    ShowHideUserError = false;
                    ErrorText = string.Empty;

                    ShowEmailSuccessImage = false;
                    // Set directly rather than through SetTintColorForUser, so the success colour
                    // never applies on this path.
                    ValidUserTintColor = Color.White;
                    ValidUserColor = string.IsNullOrEmpty(this.UserName) ? (Color)Application.Current.Resources["InValidLoginEntry"] : this.UserName.Length >= UserMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                    ValidPasswordColor = string.IsNullOrEmpty(this.Password) ? (Color)Application.Current.Resources["InValidLoginEntry"] :
                        this.Password.Length >= PasswordMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                    ValidPassword = string.IsNullOrEmpty(this.Password) ? false : this.Password.Length >= PasswordMinLength ? true : false;

                    ShowPasswordSuccessImage = ValidPassword;
                    return !String.IsNullOrEmpty(this.UserName) && !String.IsNullOrEmpty(this.Password)

                          && !IsBusy
                          && (this.Password.Length >= PasswordMinLength)
                          && !(this.UserName.Length < UserMinLength);
                }
                else
                {
                    // Non-digit names are validated as email addresses exactly as in the first
                    // branch. The difference is that ValidUser then drives the icon and tint
                    // through SetEmailEntryFieldTintColor, on the same line further down.
                    ShowHideUserError = Regex.IsMatch(string.IsNullOrEmpty(this.UserName) ? string.Empty : this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase);
                    ShowHideUserError = string.IsNullOrEmpty(this.UserName) ? false : (!ShowHideUserError);
                    ErrorText = Regex.IsMatch(string.IsNullOrEmpty(this.UserName) ? string.Empty : this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase) ? string.Empty : "Please enter a valid email address";
                    ValidUserColor = string.IsNullOrEmpty(this.UserName) ? (Color)Application.Current.Resources["InValidLoginEntry"] : (Regex.IsMatch(this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase)) ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                    ValidUser = Regex.IsMatch(string.IsNullOrEmpty(this.UserName) ? string.Empty : this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase); SetEmailEntryFieldTintColor();
                    ValidPasswordColor = string.IsNullOrEmpty(this.Password) ? (Color)Application.Current.Resources["InValidLoginEntry"] :
                        this.Password.Length >= PasswordMinLength ? (Color)Application.Current.Resources["ValidLoginEntry"] : (Color)Application.Current.Resources["InValidLoginEntry"];
                    ValidPassword = string.IsNullOrEmpty(this.Password) ? false : this.Password.Length >= PasswordMinLength ? true : false;
                    ShowPasswordSuccessImage = ValidPassword;
                    // For example, "abc" with a valid password returns false and shows "Please
                    // enter a valid email address".
                    return !String.IsNullOrEmpty(this.UserName) && !String.IsNullOrEmpty(this.Password)

                          && !IsBusy
                          && this.Password.Length >= PasswordMinLength
                          && Regex.IsMatch(this.UserName, EmailAddressValidationPattern, RegexOptions.IgnoreCase);
                }
               
            }
        }

        bool _showPasswordSuccessImage;
        public bool ShowPasswordSuccessImage
        {
            get
            {
                return _showPasswordSuccessImage;
            }
            private set
            {
                if (_showPasswordSuccessImage == value) { return; }
                _showPasswordSuccessImage = value;
                RaisePropertyChanged("ShowPasswordSuccessImage");
            }
        }

        /// <summary>
        /// Only ChangeUserSuccessFaileImage makes this true, and it does so only in the new sign-up
        /// flow. The account-number branches of LoginCanExecute force it false.
        /// </summary>
        bool _showEmailSuccessImage;
        public bool ShowEmailSuccessImage
        {
            get
            {
                return _showEmailSuccessImage;
            }
            private set
            {
                if (_showEmailSuccessImage == value) { return; }
                _showEmailSuccessImage = value;
                RaisePropertyChanged("ShowEmailSuccessImage");
            }
        }

        /// <summary>
        /// Holds one of two glyph strings chosen by ChangeUserSuccessFaileImage.
        /// </summary>
        string _successErrorImage;
        public string SuccessErrorImage
        {
            get
            {
                return _successErrorImage;
            }
            private set
            {
                if (_successErrorImage == value) { return; }
                _successErrorImage = value;
                RaisePropertyChanged("SuccessErrorImage");
            }
        }

        /// <summary>
        /// Paired with SuccessErrorImage, and set from the same value argument.
        /// </summary>
        Color _successErrorColor;
        public Color SuccessErrorColor
        {
            get
            {
                return _successErrorColor;
            }
            private set
            {
                if (_successErrorColor == value) { return; }
                _successErrorColor = value;
                RaisePropertyChanged("SuccessErrorColor");
            }
        }

        /// <summary>
        /// value picks the colour and icon glyph: success colour or red. isVisable alone controls
        /// whether the image shows.
        /// </summary>
        public void ChangeUserSuccessFaileImage(bool value,bool isVisable)
        {
            // For example, (true, false) prepares the success colour and glyph but keeps them
            // hidden. This is how an empty name is handled in SetEmailEntryFieldTintColor.
            ShowEmailSuccessImage = isVisable;
            SuccessErrorColor = value ? (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"] : Color.Red;
            SuccessErrorImage = value ? "\ue625" : "\ue0e0";
        }

        /// <summary>
        /// In the new flow a valid name shows the success mark, an empty name hides the image, and
        /// an invalid name shows the red mark. The old flow always hides the image.
        /// </summary>
        private void SetEmailEntryFieldTintColor()
        {
            // Callers must assign ValidUser first, since this method reads it along with UserName.
            if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
            {
                if (ValidUser)
                {
                    ChangeUserSuccessFaileImage(true,true);
                    SetTintColorForUser((Color)Application.Current.Resources["LoginEntryFocusColor"], true);
                }
                else
                {
                    if (string.IsNullOrEmpty(this.UserName))
                    {
                        ChangeUserSuccessFaileImage(true,false);
                        SetTintColorForUser((Color)Application.Current.Resources["LoginEntryFocusColor"], false);
                    }
                    else
                    {
                        ChangeUserSuccessFaileImage(false, true);
                        SetTintColorForUser(Color.Red, false);
                    }
                }
            }
            else
            {
                // The old flow hides the image and uses the focus colour resource regardless of
                // validity.
                ChangeUserSuccessFaileImage(false,false);
                SetTintColorForUser((Color)Application.Current.Resources["LoginEntryFocusColor"],false);
            }
        }

        private void SetPasswordEntryFieldDefaultTintColor()
        {
            // Gives the same colours as the unfocus case of the password focus handler, so the
            // initial tint matches an unfocused field.
            if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
            {
                this.ValidPasswordTintColor = Color.White;                
            }
            else
            {
                this.ValidPasswordTintColor = (Color)Application.Current.Resources["LoginEntryUnFocusColor"];
            }
        }

        private void SetUserEntryFieldDefaultTintColor()
        {
            // Called from the constructor only in the old flow, so in practice the else branch
            // applies there.
            if (_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
            {
                ValidUserTintColor = Color.White;
            }
            else
            {
                ValidUserTintColor = (Color)Application.Current.Resources["LoginEntryUnFocusColor"];
            }
        }

        /// <summary>
        /// Returns 0 for null, empty or unparsable input, and never throws. For example, "8" gives
        /// 8 and "8a" gives 0.
        /// </summary>
        public int StringToIntConverter(string value)
        {
            int result = 0;
            if (string.IsNullOrEmpty(value))
            {
                return 0;
            }
            else
            {
                // TryParse with its default styles accepts surrounding spaces and a sign. So " 8 "
                // gives 8 and "-3" gives -3, and a value beyond the int range gives 0.
                if (!int.TryParse(value, out result))
                {
                    return 0;
                }
                else
                {
                    return result;
                }
            }
        }

        #region ForgotPasswordCommand
        /// <summary>
        /// Each RelayCommand in this class is created on the first get and then reused, so
        /// RaiseCanExecuteChanged reaches the instance that views have bound.
        /// </summary>
        RelayCommand _forgotPasswordCommand;
        /// <summary>
        /// This command will take the user to the forgot password page
        /// </summary>
        public RelayCommand ForgotPasswordCommand
        {
            get
            {
                return _forgotPasswordCommand ?? (_forgotPasswordCommand = new RelayCommand(ForgotPasswordCommandExecute, ForgotPasswordCommandCanExecute));
            }
        }

        bool ForgotPasswordCommandCanExecute()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Busy is set before the modal opens and is removed in the outer finally. A cancelled
        /// workflow returns quietly, and the modal is popped in every other case.
        /// </summary>
        async void ForgotPasswordCommandExecute()
        {
            // The "Navigating" key must match the RemoveBusy call in the finally block. AddBusy
            // here raises IsBusy, which disables this command and the other busy-aware commands.
            AddBusy("Navigating");
            try
            {
                var vmWorkflow = new VmMeltedorModalWebWorkflow(_strings["ForgotPasswordPageTitle"], _strings["ForgotPasswordUrl"]);
                // If PushModal itself throws, the inner try is never entered and PopModal isn't
                // called. The outer finally still removes the busy token.
                await _nav.PushModal(ViewKey.ModalWeb, vmWorkflow);
                try
                {
                    await vmWorkflow.Execute();
                }
                finally
                {
                    // The modal is popped whether Execute completes, is cancelled or throws.
                    _nav.PopModal();
                }
            }
            catch (TaskCanceledException)
            {

                // Cancellation ends the command quietly, and the outer finally still runs. Any
                // other exception escapes this async void method after the busy token is removed.
                return;
            }
            finally
            {
                RemoveBusy("Navigating");
            }
        }
        #endregion

        #region RgCommand
        RelayCommand _rgCommand;
        public RelayCommand RgCommand
        {
            get
            {
                return _rgCommand ?? (_rgCommand = new RelayCommand(RgCommandExecute, RgCommandCanExecute));
            }
        }

        bool RgCommandCanExecute()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Follows the same busy, push, execute and pop pattern as the forgot-password command,
        /// using the "RgPageTitle" and "RgUrl" strings.
        /// </summary>
        async void RgCommandExecute()
        {
            AddBusy("Navigating");
            try
            {
                var vmWorkflow = new VmMeltedorModalWebWorkflow(_strings["RgPageTitle"], _strings["RgUrl"]);
                await _nav.PushModal(ViewKey.ModalWeb, vmWorkflow);
                try
                {
                    await vmWorkflow.Execute();
                }
                finally
                {
                    _nav.PopModal();
                }
            }
            catch (TaskCanceledException)
            {

                return;
            }
            finally
            {
                RemoveBusy("Navigating");
            }
        }
        #endregion

        #region DgeCommand
        /// <summary>
        /// Disabled while busy, like the other web commands, although its own handler takes no busy
        /// token.
        /// </summary>
        RelayCommand _dgeCommand;
        public RelayCommand DgeCommand
        {
            get
            {
                return _dgeCommand ?? (_dgeCommand = new RelayCommand(DgeCommandExecute, DgeCommandCanExecute));
            }
        }

        bool DgeCommandCanExecute()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Opens the URL outside the app, not in a modal. A malformed "DgeUrl" string makes the Uri
        /// constructor throw.
        /// </summary>
        void DgeCommandExecute()
        {
            Device.OpenUri(new Uri(_strings["DgeUrl"]));
        }
        #endregion

        #region LoginCommand
        /// <summary>
        /// In the old flow the reset-PIN notice is removed before the call. The password is
        /// re-masked before the request is sent.
        /// </summary>
        protected override async Task<LoginResp> DoLogin(LoginArgs args)
        {
            try
            {
                // In the new flow, the 5-second constructor timer calls RemoveResetPin instead.
                if (!_settings.ConfigStore.GetValue("MobileService.App.IsNewSignUpRequired", false))
                {
                    _main.RemoveResetPin();
                }
                // The password is masked and the glyph reset before the awaited call, so the field
                // stays masked during the request.
                ShowHidePassword = true;
                changePasswordImage(ShowHidePassword);
                // A service instance is created per call from SvcFactory. Any fault other than
                // PostLogin propagates to the caller.
                var resp = await SvcFactory.CreateMobilePlayerService().Login(args);
                // The verify-account page is flagged only when the online KYC check is off and the
                // response reports NotKyc.
                ShowVerifyAccountPage = (!_settings.ConfigStore.GetValue("MobileService.App.KycOnlineCheck", false) && resp.KycStatus == KycStatus.NotKyc);
                // Settings are persisted before the response is returned, so they are saved by the
                // time the caller continues.
                await _settings.Persist();
                return resp;
            }
            catch (PLEE.ServiceModel.ApiFaultException2 ex) when (ex.Reason == PLEE.Model.ApiFaultReason.PostLogin)
            {
                // The cast uses "as", so a property of another type gives null, and that null is
                // passed on to the workflow and AutoLogin.
                var tokenData = ex.Properties["LoginTokenData"] as LoginTokenData;

                var vmWorkflow = new VmMeltedorPostLoginWorkflow(tokenData);
                await _nav.PushModal(ViewKey.ModalWeb, vmWorkflow);
                // As in the web commands, the modal is popped even if Execute throws. There is no
                // catch here, so a cancellation propagates out of DoLogin.
                try
                {
                    await vmWorkflow.Execute();
                }
                finally
                {
                    _nav.PopModal();
                }

                // This path returns the auto-login response without the KYC flag update or the
                // Persist step of the normal path.
                return await SvcFactory.CreateMobilePlayerService().AutoLogin(tokenData);
            }

        }
        #endregion

        #region BusyState
        /// <summary>
        /// RelayCommand doesn't re-query CanExecute on its own, so each command depending on IsBusy
        /// must be raised here.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            // The base handler runs first. Adding a new busy-aware command requires another
            // RaiseCanExecuteChanged line here.
            base.OnIsBusyChanged();
            ForgotPasswordCommand.RaiseCanExecuteChanged();
            RgCommand.RaiseCanExecuteChanged(); 
            DgeCommand.RaiseCanExecuteChanged();
        }
        #endregion

        #region ShowHidePasswordCommand
        RelayCommand<object> _showHidePasswordcommand;
        public RelayCommand<object> ShowHidePasswordCommand
        {
            get
            {
                // The command is always executable, and each run flips visibility and the eye
                // glyph together.
                return _showHidePasswordcommand ?? (_showHidePasswordcommand = new RelayCommand<object>(async param => { ShowHidePassword = !ShowHidePassword; changePasswordImage(ShowHidePassword); }, true));
            }
        }

        /// <summary>
        /// Public, and also called by the constructor and DoLogin. true selects the first glyph and
        /// false the second.
        /// </summary>
        public void changePasswordImage(bool value)
        {
            ShowhideImage = value ? "\ue940" : "\ue920";
        }
        #endregion

        private void AddVerifyAccountData()
        {
            // The "Login.VerifyText" string is split on '@' to mark the tappable part. For
            // example, "Read @our page@ now" gives three spans: plain, link, plain.
            var result = _strings["Login.VerifyText"];
            VerifyAccountGovID = new FormattedString();
            if (result.Contains("@"))
            {
                var splitText = result.Split('@');

                // Three parts become plain, link and plain spans. Two parts become plain and link
                // spans. Any other count, such as "a@b@c@d" with four parts, falls to the plain
                // span below, which shows the whole text with its '@' signs.
                if (splitText.Length == 3)
                {
                    VerifyAccountGovID.Spans.Add(new Span() { Text = splitText[0], ForegroundColor = Color.Black,FontSize = 13,FontAttributes = FontAttributes.None });
                    // The link span is larger and bold, with a fixed hex colour.
                    var span = new Span() { Text = splitText[1], ForegroundColor = Color.FromHex("#0033EE"), TextDecorations = TextDecorations.None,FontSize = 14,FontAttributes = FontAttributes.Bold};
                    span.GestureRecognizers.Add(new TapGestureRecognizer()
                    {
                        Command = NavigateToWebPage,
                        CommandParameter = _strings["Login.SportsBookUrl"]
                    });
                    VerifyAccountGovID.Spans.Add(span);
                    VerifyAccountGovID.Spans.Add(new Span() { Text = splitText[2], ForegroundColor = Color.Black, FontSize = 13 ,FontAttributes = FontAttributes.None});
                }
                else if (splitText.Length == 2)
                {
                    VerifyAccountGovID.Spans.Add(new Span() { Text = splitText[0], ForegroundColor = Color.Black, FontSize = 13, FontAttributes = FontAttributes.None });
                    var span = new Span() { Text = splitText[1], ForegroundColor = Color.FromHex("#0033EE"), TextDecorations = TextDecorations.None, FontSize = 14, FontAttributes = FontAttributes.Bold };
                    span.GestureRecognizers.Add(new TapGestureRecognizer()
                    {
                        Command = NavigateToWebPage,
                        CommandParameter = _strings["Login.SportsBookUrl"]
                    });
                    VerifyAccountGovID.Spans.Add(span);
                }
                else
                {
                    VerifyAccountGovID.Spans.Add(new Span() { Text = result, ForegroundColor = Color.Black, FontSize = 13, FontAttributes = FontAttributes.None });
                }
            }
            else
            {
                VerifyAccountGovID.Spans.Add(new Span() { Text = result, ForegroundColor = Color.Black,FontSize = 13,FontAttributes =FontAttributes.None });
            }
            // DepositFunds always starts with the fixed English bold lead "Deposit funds ",
            // followed by the localised "Login.VerifyAccount" text.
            DepositFunds = new FormattedString();
            DepositFunds.Spans.Add(new Span() { Text = "Deposit funds ", ForegroundColor = Color.Black,FontSize = 14, FontAttributes = FontAttributes.Bold });
            DepositFunds.Spans.Add(new Span() { Text = _strings["Login.VerifyAccount"], ForegroundColor = Color.Black,FontSize = 13, FontAttributes = FontAttributes.None });
        }

        /// <summary>
        /// Assigned a new FormattedString by AddVerifyAccountData before its spans are added, so
        /// the change notification fires while the collection is still empty.
        /// </summary>
        private FormattedString _verifyAccountGovID;
        public FormattedString VerifyAccountGovID
        {
            get
            {
                return _verifyAccountGovID;
            }
            private set
            {
                if (_verifyAccountGovID == value) { return; }
                _verifyAccountGovID = value;
                RaisePropertyChanged("VerifyAccountGovID");
            }
        }

        private FormattedString _depositFunds;
        public FormattedString DepositFunds
        {
            get
            {
                return _depositFunds;
            }
            private set
            {
                if (_depositFunds == value) { return; }
                _depositFunds = value;
                RaisePropertyChanged("DepositFunds");
            }
        }

        RelayCommand<string> _verifyAccountPagecommand;
        public RelayCommand<string> VerifyAccountPageCommand
        {
            get
            {
                // This always hides the verify-account page, even when there is no URL to open.
                return _verifyAccountPagecommand ?? (_verifyAccountPagecommand = new RelayCommand<string>(param => {
                    ShowVerifyAccountPage = false;
                    if (!string.IsNullOrEmpty(param))
                    {
                        NavigateToWebpage(param, _strings["Login.FooterVisitLinkHeader"]);
                    }
                }, true));
            }
        }

        RelayCommand<string> _navigateToWebPage;
        public RelayCommand<string> NavigateToWebPage
        {
            get
            {
                return _navigateToWebPage ?? (_navigateToWebPage = new RelayCommand<string>(param => {
                    ShowVerifyAccountPage = false;
                    if (!string.IsNullOrEmpty(param))
                    {
                        if(!param.Contains("https://"))
                            param = string.Format("https://{0}", param);
                    }
                    // Prefixing never empties a non-empty value, so this check only filters out a
                    // null or empty parameter.
                    if (!string.IsNullOrEmpty(param))
                    {
                        NavigateToWebpage(param, _strings["Login.SportsBookUrlHeader"]);
                    }
                }, true));
            }
        }

        /// <summary>
        /// async void, so exceptions other than cancellation aren't caught here. Busy is cleared in
        /// finally in every case.
        /// </summary>
        private async void NavigateToWebpage(string url, string Header)
        {
            AddBusy("Navigating");
            try
            {
                var vmWorkflow = new VmMeltedorMainWebDetailWorkflow(Header, url);
                // It uses the ModalWebDetail view key rather than ModalWeb.
                await _nav.PushModal(ViewKey.ModalWebDetail, vmWorkflow);
                try
                {
                    await vmWorkflow.Execute();
                }
                finally
                {
                    _nav.PopModal();
                }
            }
            catch (TaskCanceledException)
            {

                return;
            }
            finally
            {
                RemoveBusy("Navigating");
            }
        }

        /// <summary>
        /// Set in the constructor from Settings.ResetPinSuccess. It is cleared by the new-flow
        /// timer and by ResetPinCommand, and nothing here sets it back to true.
        /// </summary>
        bool _showHideResetPinPage;
        public bool ShowHideResetPinPage
        {
            get
            {
                return _showHideResetPinPage;
            }
            private set
            {
                if (_showHideResetPinPage == value) { return; }
                _showHideResetPinPage = value;
                RaisePropertyChanged("ShowHideResetPinPage");
            }
        }

        RelayCommand<object> _resetPinCommand;
        public RelayCommand<object> ResetPinCommand
        {
            get
            {
                // This only hides the notice. Settings.ResetPinSuccess isn't touched here.
                return _resetPinCommand ?? (_resetPinCommand = new RelayCommand<object>(param => {
                    ShowHideResetPinPage = false;
                }, true));
            }
        }

        /// <summary>
        /// Decided once in the constructor. This class never writes SuggestionWindowSuccess, so
        /// each new instance decides again from that setting.
        /// </summary>
        bool _showHideSuggestionWindow;
        public bool ShowHideSuggestionWindow
        {
            get
            {
                return _showHideSuggestionWindow;
            }
            private set
            {
                if (_showHideSuggestionWindow == value) { return; }
                _showHideSuggestionWindow = value;
                RaisePropertyChanged("ShowHideSuggestionWindow");
            }
        }

        RelayCommand<object> _suggestionWindowCommand;
        public RelayCommand<object> SuggestionWindowCommand
        {
            get
            {
                // Hiding the window only changes this flag, and the command is always executable.
                return _suggestionWindowCommand ?? (_suggestionWindowCommand = new RelayCommand<object>(param => {
                    ShowHideSuggestionWindow = false;
                }, true));
            }
        }
    }
}
