/*
 * Drives the expired-password screen. The constructor works out the login type and sets both
 * password fields to their first show/hide state. The AddingRules override reads length limits
 * from app resources, builds the length message and passes both to the base class. It also starts
 * UpadteValueWithDelay, which after a short delay may attach a NewValidation rule to the new
 * password. The property-changed overrides recolour each entry from its validity, and
 * ShowHidePasswordCommand flips visibility and moves the cursor. NewValidation requires an ASCII
 * letter, a digit and a non-alphanumeric character, and rejects < > & % ' and ".
 */
using PLEE.AppServices;
using PLEE.Model.Account;
using PLEE.MVVM;
using PLEE.ServiceModel.Account;
using PLEE.Services;
using PLEE.ViewModels;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MELTEDOR.ViewModels
{
    public class VmMELTEDORPwdExpired : VmPwdExpired
    {
        /// <summary>
        /// Resolved from the SimpleIoc container in the constructor; it supplies password
        /// configuration both there and in UpadteValueWithDelay.
        /// </summary>
        readonly SettingsService Settings;
        #region Public properties

        /// <summary>
        /// Login type in use. It stays AccountNumber unless the constructor finds a "DynamicOption"
        /// application property, and UpadteValueWithDelay compares it with LoginType.Email to set
        /// IsEmail.
        /// </summary>
        public LoginType Dynamicvalue = LoginType.AccountNumber;
        bool _isEmail = false;
        /// <summary>
        /// Raises a change only when the value differs. UpadteValueWithDelay sets it to true and
        /// then, 10 ms later, to whether the login type is Email.
        /// </summary>
        public bool IsEmail
        {
            get => _isEmail;
            private set
            {
                if (_isEmail == value)
                    return;

                _isEmail = value;
                RaisePropertyChanged();
            }
        }

        #region Password Cursor Position
        int _passwordCursorPosition;
        /// <summary>
        /// This setter has no equality check, so assigning the same number still raises a change;
        /// ShowHidePasswordCommand sets it to 0 and then to the text length.
        /// </summary>
        public int PasswordCursorPosition
        {
            get
            {
                return _passwordCursorPosition;
            }
            private set
            {
                _passwordCursorPosition = value;
                RaisePropertyChanged();
            }
        }

        int _passwordCursorRepeatPosition;
        /// <summary>
        /// Repeat-field counterpart of PasswordCursorPosition, set the same way by
        /// ShowHidePasswordCommand.
        /// </summary>
        public int PasswordCursorRepeatPosition
        {
            get
            {
                return _passwordCursorRepeatPosition;
            }
            private set
            {
                _passwordCursorRepeatPosition = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region New password properties


        int _PasswordMaxLength;
        /// <summary>
        /// Set by AddingRules from app resources. It is 0 when the resource text is empty or not an
        /// integer, through StringToIntConverter.
        /// </summary>
        public int PasswordMaxLength
        {
            get
            {
                return _PasswordMaxLength;
            }

            set
            {
                _PasswordMaxLength = value;
                RaisePropertyChanged();

            }
        }

        int _PasswordMinLength;
        public int PasswordMinLength
        {
            get
            {
                return _PasswordMinLength;
            }

            set
            {
                _PasswordMinLength = value;
                RaisePropertyChanged();

            }
        }

        string _showhideImage;
        /// <summary>
        /// Glyph string for the new-password toggle, chosen by changePasswordImage from
        /// ShowHideNewPassword.
        /// </summary>
        public string ShowhideImage
        {
            get
            {
                return _showhideImage;
            }
            private set
            {
                if (_showhideImage == value)
                    return;

                _showhideImage = value;
                RaisePropertyChanged();
            }
        }

        string _showhideRepeatImage;
        public string ShowhideRepeatImage
        {
            get
            {
                return _showhideRepeatImage;
            }
            private set
            {
                if (_showhideRepeatImage == value)
                    return;

                _showhideRepeatImage = value;
                RaisePropertyChanged();
            }
        }

        Color _validNewPasswordColor;
        /// <summary>
        /// Starts as the LoginEntryUnFocusColor resource in UpadteValueWithDelay, then follows
        /// NewPassword.IsValid each time that field changes.
        /// </summary>
        public Color ValidNewPasswordColor
        {
            get
            {
                return _validNewPasswordColor;
            }
            private set
            {
                if (_validNewPasswordColor == value)
                    return;

                _validNewPasswordColor = value;
                RaisePropertyChanged();
            }
        }

        Color _validRepeatNewPasswordColor;
        public Color ValidRepeatNewPasswordColor
        {
            get
            {
                return _validRepeatNewPasswordColor;
            }
            private set
            {
                if (_validRepeatNewPasswordColor == value)
                    return;

                _validRepeatNewPasswordColor = value;
                RaisePropertyChanged();
            }
        }

        bool _showHideNewPassword;
        /// <summary>
        /// Set to true in the constructor and flipped by ShowHidePasswordCommand when its parameter
        /// is "Password".
        /// </summary>
        public bool ShowHideNewPassword
        {
            get
            {
                return _showHideNewPassword;
            }
            private set
            {
                if (_showHideNewPassword == value)
                    return;

                _showHideNewPassword = value;
                RaisePropertyChanged();
            }
        }

        string _loginTypeValue;
        /// <summary>
        /// Lower-case login type label computed once in the constructor, for example "acctnumber"
        /// when no DynamicOption property exists.
        /// </summary>
        public string LoginTypeValue
        {
            get
            {
                return _loginTypeValue;
            }
            private set
            {
                if (_loginTypeValue == value)
                    return;

                _loginTypeValue = value;
                RaisePropertyChanged();
            }
        }

        bool _showHideRepeatPassword;
        public bool ShowHideRepeatPassword
        {
            get
            {
                return _showHideRepeatPassword;
            }
            private set
            {
                if (_showHideRepeatPassword == value)
                    return;

                _showHideRepeatPassword = value;
                RaisePropertyChanged();
            }
        }

        bool _isKeyPadNumuric = true;
        /// <summary>
        /// Defaults to true and is overwritten in the constructor from
        /// MobileService.App.Password.IsNumeric, with true passed as the default value.
        /// </summary>
        public bool IsKeyPadNumeric
        {
            get
            {
                return _isKeyPadNumuric;
            }
            private set
            {
                _isKeyPadNumuric = value;
                RaisePropertyChanged();
            }
        }

        bool _isPasswordRules = false;
        /// <summary>
        /// Read from MobileService.App.EnablePasswordRules (default false) in UpadteValueWithDelay.
        /// Together with the rule type, it decides whether NewValidation is attached.
        /// </summary>
        public bool IsPasswordRules
        {
            get
            {
                return _isPasswordRules;
            }
            private set
            {
                if (_isPasswordRules == value)
                    return;

                _isPasswordRules = value;
                RaisePropertyChanged();
            }
        }


        #endregion
        #endregion

        #region Constructor and related methods

        /// <summary>
        /// Resolves settings and the keypad mode, derives LoginTypeValue, and shows both password
        /// fields with their matching glyphs. Validation rules are set up in AddingRules, not here.
        /// </summary>
        public VmMELTEDORPwdExpired(string password) : base(password)
        {
            Settings = SimpleIoc.Default.GetInstance<SettingsService>();
            this.IsKeyPadNumeric = this.Settings.ConfigStore.GetValue("MobileService.App.Password.IsNumeric", true);

            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("DynamicOption"))
            {
                var dynamicvalue = Xamarin.Forms.Application.Current.Properties["DynamicOption"].ToString();
                // Enum.Parse is case-sensitive here and throws if the stored text is not a
                // LoginType name.
                Dynamicvalue = (LoginType)Enum.Parse(typeof(LoginType), dynamicvalue);
                // For AccountNumber the label depends on the keypad: with DynamicLoginKeypadvalue
                // "Alphanumeric" in any case it becomes "email", otherwise the option text
                // lower-cased, e.g. "accountnumber". Every other type is just its option text
                // lower-cased, e.g. "Email" gives "email".
                this.LoginTypeValue = Dynamicvalue == LoginType.AccountNumber ? this._main.DynamicLoginKeypadvalue.ToLower() == "Alphanumeric".ToLower() ? "email".ToLower() : dynamicvalue.ToLower() : dynamicvalue.ToLower();
            }
            else
            {
                this.LoginTypeValue = "AcctNumber".ToLower();
            }

            // Both fields start in the true state. changePasswordImage is called directly because
            // these setters do not update the glyphs themselves.
            ShowHideNewPassword = true;
            ShowHideRepeatPassword = true;
            changePasswordImage(ShowHideNewPassword, "Password");
            changePasswordImage(ShowHideRepeatPassword, "RepeatPassword");


        }
        /// <summary>
        /// This is async void and AddingRules does not await it. Everything after the 10 ms delay
        /// therefore runs after AddingRules and base.AddingRules have returned, and an exception
        /// there does not reach the caller.
        /// </summary>
        async void UpadteValueWithDelay()
        {
            // Because the value is set to true first and then to the real value after the delay, a
            // first call for a non-Email login raises two IsEmail changes: true, then false.
            this.IsEmail = true;
            await Task.Delay(10);
            this.IsPasswordRules = Settings.ConfigStore.GetValue("MobileService.App.EnablePasswordRules", false);
            var passwordRuleType = Settings.ConfigStore.GetValue("MobileService.App.PasswordRuleType", "generic");
            this.IsEmail = Dynamicvalue == LoginType.Email;
            ValidNewPasswordColor = (Color)Xamarin.Forms.Application.Current.Resources["LoginEntryUnFocusColor"];
            ValidRepeatNewPasswordColor = (Color)Xamarin.Forms.Application.Current.Resources["LoginEntryUnFocusColor"];

            // The rule is attached for Email logins whatever the settings say, or when rules are
            // enabled and the rule type is not "none" in any case. For example,
            // EnablePasswordRules true with type "None" attaches nothing unless the login is
            // Email.
            if (this.IsEmail || (this.IsPasswordRules && passwordRuleType.ToLower() != "none"))
            {
                // Each call adds another NewValidation instance, which is checked alongside
                // whatever base.AddingRules put in _newPassword.Validations.
                var regex = new NewValidation();
                _newPassword.Validations.Add(regex);
            }
        }

        /// <summary>
        /// Returns 0 for null, empty, non-numeric or out-of-range text, so "12" gives 12, while
        /// "12a" or "99999999999" give 0.
        /// </summary>
        public int StringToIntConverter( string value)
        {
            int returnvalue = 0;
            if (string.IsNullOrEmpty(value))
                return 0;

            if ( !int.TryParse( value, out returnvalue))
                return 0;

            return returnvalue;
        }
        #endregion

        #region Commands

        RelayCommand<string> _showHidePasswordcommand;
        /// <summary>
        /// The parameter must not be null: "Password" toggles the new-password field and any other
        /// string toggles the repeat field. keepTargetAlive makes the command hold a strong
        /// reference to the lambda, which captures this.
        /// </summary>
        public RelayCommand<string> ShowHidePasswordCommand => _showHidePasswordcommand ?? ( _showHidePasswordcommand = new RelayCommand<string>(async ( param) =>
                                                      {
                                                          string Text = param.ToString();
                                                          if (Text == "Password")
                                                          {
                                                              ShowHideNewPassword = !ShowHideNewPassword;
                                                              changePasswordImage(ShowHideNewPassword, Text);
                                                              // Setting the cursor to 0 and, 10 ms later, to the
                                                              // text length leaves it at the end of the text. For
                                                              // example, "abc12" ends at 5, and empty or
                                                              // whitespace-only text ends at 0.
                                                              this.PasswordCursorPosition = 0;
                                                              await Task.Delay(10);
                                                              this.PasswordCursorPosition = string.IsNullOrWhiteSpace(this.NewPassword.Value) ? 0 : this.NewPassword.Value.Length;
                                                          }
                                                          else
                                                          {
                                                              ShowHideRepeatPassword = !ShowHideRepeatPassword;
                                                              changePasswordImage(ShowHideRepeatPassword, Text);
                                                              this.PasswordCursorRepeatPosition = 0;
                                                              await Task.Delay(10);
                                                              this.PasswordCursorRepeatPosition = string.IsNullOrWhiteSpace(this.RepeatNewPassword.Value) ? 0 : this.RepeatNewPassword.Value.Length;
                                                          }
                                                      }, keepTargetAlive: true));



        /// <summary>
        /// Type "Password" updates ShowhideImage and any other value updates ShowhideRepeatImage;
        /// true selects the first glyph and false the second.
        /// </summary>
        public void changePasswordImage(bool value, string type)
        {
            if (type == "Password")
                ShowhideImage = value ? "\ue940" : "\ue920";
            else
                ShowhideRepeatImage = value ? "\ue940" : "\ue920";
        }




        #endregion



        #region Method overrides

        /// <summary>
        /// Ignores the passed limits and messages and uses resource values instead. With min 8 and
        /// max 20 the message is "Password must be 8 to 20 characters.", and with both at 8 it is
        /// "Password must be 8 characters.".
        /// </summary>
        protected override void AddingRules(int minLength, int maxLength, string newpasswordValidationMessage, string repeatNewPasswordValidationMessage)
        {
            UpadteValueWithDelay();
            // IsNewPwdScreenRequired chooses between the NewPassword and LoginPassword limit
            // resources; the resource must be a bool or the cast throws.
            if ((bool)Xamarin.Forms.Application.Current.Resources["IsNewPwdScreenRequired"])
            {
                PasswordMaxLength = StringToIntConverter(Xamarin.Forms.Application.Current.Resources["NewPasswordMaxlimit"].ToString());
                PasswordMinLength = StringToIntConverter(Xamarin.Forms.Application.Current.Resources["NewPasswordMinlimit"].ToString());
            }
            else
            {
                PasswordMaxLength = StringToIntConverter(Xamarin.Forms.Application.Current.Resources["LoginPasswordMaxlimit"].ToString());
                PasswordMinLength = StringToIntConverter(Xamarin.Forms.Application.Current.Resources["LoginPasswordMinlimit"].ToString());
            }
            string errorMessage = string.Empty;
            if (PasswordMinLength != PasswordMaxLength)
            {
                errorMessage = $"Password must be {PasswordMinLength} to {PasswordMaxLength} characters.";
            }
            else
            {
                errorMessage = $"Password must be {PasswordMaxLength} characters.";
            }
            base.AddingRules(PasswordMinLength, PasswordMaxLength, errorMessage, "Passwords don't match.");
        }

        protected override void NewPasswordPropertyChangedMethod(PropertyChangedEventArgs e)
        {
            base.NewPasswordPropertyChangedMethod(e);
            // The colour is set after the base handler has run. Unlike the repeat field, it also
            // updates when the value is empty.
            ValidNewPasswordColor = NewPassword.IsValid ? (Color)Xamarin.Forms.Application.Current.Resources["ValidLoginEntry"] : (Color)Xamarin.Forms.Application.Current.Resources["InValidLoginEntry"];
        }

        protected override void RepeatNewPasswordPropertyChangedMethod(PropertyChangedEventArgs e)
        {
            base.RepeatNewPasswordPropertyChangedMethod(e);

            // An empty repeat value leaves the previous colour in place, so clearing the field
            // does not switch it to the invalid colour.
            if (string.IsNullOrEmpty(RepeatNewPassword.Value))
            {
                return;
            }
            ValidRepeatNewPasswordColor = RepeatNewPassword.IsValid ? (Color)Xamarin.Forms.Application.Current.Resources["ValidLoginEntry"] : (Color)Xamarin.Forms.Application.Current.Resources["InValidLoginEntry"];
        }

        #endregion


        /// <summary>
        /// Returns the task of the completion source held by the base class; nothing in this class
        /// completes it.
        /// </summary>
        internal Task<LoginDialogResult> Execute()
        {
            return _modalCompletionSource.Task;
        }
    }

    /// <summary>
    /// Each Check sets ValidationMessage and the flag properties as side effects, so they describe
    /// the last value checked.
    /// </summary>
    public class NewValidation : IValidationRule<string>
    {
        public string ValidationMessage { get; set; }
        #region Private consts
        private const string alphaNumericRegex = @"^[a-zA-Z][a-zA-Z0-9]*$";
        private const string alphabetsRegex = "[a-zA-Z]";
        private const string NumericRegex = "[0-9]";
        private const string specialCharactersRegex = @"[<>&%']|[""]";
        #endregion

        #region Check methods and validation
        public bool isAlphabet { get; set; }
        public bool isAlphaNumeric { get; set; }
        public bool isNumeric { get; set; }
        public bool isSpecialCharacter { get; set; }
        public bool isExcludeSpecialCharacter { get; set; }

        public bool Check(string value)
        {
            // Null or empty input fails with the full requirements message.
            if (string.IsNullOrEmpty(value))
            {
                ValidationMessage = "Password must have at least one alphabet, one number, and one special character excluding % ' & < > \"";
                return false;
            }

            isAlphabet = Regex.IsMatch(value, alphabetsRegex);
            isNumeric = Regex.IsMatch(value, NumericRegex);
            // isExcludeSpecialCharacter is true when any of < > & % ' or " appears. That alone
            // fails the check before the other flags are considered.
            isExcludeSpecialCharacter = Regex.IsMatch(value, specialCharactersRegex);
            // char.IsLetterOrDigit accepts Unicode letters and digits, so a space or '!' counts as
            // special but 'é' does not; isAlphabet only looks at ASCII letters.
            isSpecialCharacter = value.Any(ch => !char.IsLetterOrDigit(ch));

            if (isExcludeSpecialCharacter)
            {
                ValidationMessage = "Password should not contain % ' & < > \"";
                return false;
            }

            // The branches below cover each mix of the three flags. For example, "abc123" gets the
            // special-character message and "abc!" gets the number message.
            if (isAlphabet && isNumeric && !isSpecialCharacter)
            {
                ValidationMessage = "Password must include at least one special character excluding % ' & < > \"";
            }
            if (isSpecialCharacter && !isAlphabet && !isNumeric)
            {
                ValidationMessage = "Password must have at least one number, and one alphabet";
            }
            if (isSpecialCharacter && isAlphabet && !isNumeric)
            {
                ValidationMessage = "Password must have at least one number";
            }
            if (isSpecialCharacter && !isAlphabet && isNumeric)
            {
                ValidationMessage = "Password must have at least one alphabet";
            }
            if (!isSpecialCharacter && !isAlphabet && isNumeric)
            {
                ValidationMessage = "Password must have at least one alphabet, and one special character excluding % ' & < > \"";
            }
            if (!isSpecialCharacter && isAlphabet && !isNumeric)
            {
                ValidationMessage = "Password must have at least one number, and one special character excluding % ' & < > \"";
            }
            // Example: "abc123!" sets all three flags, clears the message and passes. If no flag
            // is set, as with "éé", no branch matches and the message from the previous call
            // stays.
            if (isSpecialCharacter && isAlphabet && isNumeric && !isExcludeSpecialCharacter)
            {
                ValidationMessage = string.Empty;
            }

            return isSpecialCharacter && isAlphabet && isNumeric && !isExcludeSpecialCharacter;
        }
        #endregion
    }
}
