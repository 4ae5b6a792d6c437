/*
 * Runs the expired-password screen: it holds the email and new-password text the view binds to,
 * checks both on every change, and submits them through a mobile player service. Each change to
 * Email, Password or the busy state re-queries SavePasswordCommand, and its CanExecute recomputes
 * the error text, tint colours, status images and per-rule icons before it decides whether Save is
 * enabled. The constructor picks the resource strings for the chosen mode, reads the length limits
 * and rule config, and puts the rule icons in their neutral state. A submit calls either the
 * email-update or the change-password service. It retries after a network fault when
 * VmInitializing allows it, and reports the outcome through the task from Execute, which
 * CancelCommand can also complete.
 */
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using PLEE.AppServices;
using PLEE.Platform;
using PLEE.Services;
using PLEE.ViewModels;
using Xamarin.Forms;
using System.Threading.Tasks;
using PLEE.Model.Account;
using System;
using GalaSoft.MvvmLight.Ioc;
using System.Text.RegularExpressions;
using System.Linq;
using PLEE.ServiceModel.Account;
using PLEE.ServiceModel;
using PLEE.Model;

namespace MELTEDOR
{

    /// <summary>
    /// View model for the expired-password screen. With emailPage set it also collects or confirms
    /// an email address; otherwise it only changes the password. The outcome reaches the caller
    /// through Execute().
    /// </summary>
    public class VmMELTEDORNewPwdExpired : VmStgBase
    {
       
        /// <summary>
        /// These service references are readonly, so they can only be set in the constructor, where
        /// each is resolved once from SimpleIoc and then kept for the life of the view model.
        /// </summary>
        protected readonly SettingsService _settings;
        private readonly IPlatform _platform;
        protected readonly VmNotification _notify;
        private readonly InteractionService _interact;
        private readonly StringService _strings;
        /// <summary>
        /// Each pass of the submit loop asks this factory for a new MobilePlayerService instead of
        /// keeping one, so a retry after a network fault starts from a fresh service object.
        /// </summary>
        protected readonly IApiServiceFactory SvcFactory;
        /// <summary>
        /// Copied from the constructor args and sent as OldPassword only on the change-password
        /// path; the email-update path never uses it.
        /// </summary>
        private readonly string _oldPassword;
        /// <summary>
        /// Sent only on the email-update path, where a null or empty account number goes out as an
        /// empty string.
        /// </summary>
        private readonly string AcctNumber;


        /// <summary>
        /// Resource text put back into the email placeholder when the field loses focus while Email
        /// is empty; it is only assigned in email mode.
        /// </summary>
        private string Emailplaceholdervalue;
        /// <summary>
        /// Set in both constructor branches from a mode-specific resource and reused by the
        /// password focus handler whenever the field is left empty.
        /// </summary>
        private string Passwordplaceholdervalue;
        /// <summary>
        /// Put into ErrorText whenever Email fails the pattern, and an empty Email fails it too;
        /// ShowHideUserError, not this text, decides whether an error shows for an empty field.
        /// </summary>
        private string EmailErrorMessage;
        /// <summary>
        /// Local part of letters, digits, underscore, hyphen or dot; then either a bracketed
        /// three-number dotted prefix or one or more labels that each end in a dot; then an ending
        /// of two to four letters or one to three digits, with an optional closing bracket. Callers
        /// in this class always apply it with IgnoreCase.
        /// </summary>
        public const string EmailAddressValidationPattern =
            @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";

        // Patterns For Regular Exprassion
        const string alphabetsRegex = "[a-zA-Z]";
        /// <summary>
        /// These patterns are unanchored, so they succeed when one matching character appears
        /// anywhere in the password; alphabetsRegex and NumericRegex cover ASCII letters and digits
        /// only.
        /// </summary>
        const string NumericRegex = "[0-9]";
        /// <summary>
        /// These are lookaheads, so they match when the letter appears anywhere. For "Abc1" both
        /// the upper and lower checks succeed.
        /// </summary>
        const string LowercaseRegex = "(?=.*[a-z])";
        const string UppercaseRegex = "(?=.*[A-Z])";
        /// <summary>
        /// Matches any of &lt; &gt; &amp; % ' or a double quote. A password containing one of these
        /// fails both the generic and the custom rule sets.
        /// </summary>
        const string specialCharactersRegex = @"[<>&%']|[""]";

        /// <summary>
        /// Starts false and is set only on the email-mode path of the constructor; the same value
        /// is later sent as IsNewEmail on submit, so it must stay in step with whether the address
        /// was supplied.
        /// </summary>
        private bool _emailEntryIsEnable;
        private bool _isEmailPage;

        /// <summary>
        /// The initial true is replaced in the constructor by a config value whose default is
        /// false.
        /// </summary>
        private bool _isKeyPadNumuric = true;

        /// <summary>
        /// True only when Email is non-empty and fails the pattern; SavePasswordCanExecute computes
        /// it and the email focus handler reads it to choose red.
        /// </summary>
        private bool _showHideUserError = false;
        private bool _showHideEmailPlaceHolder = false;


        /// <summary>
        /// Both flags start false and are recomputed on each CanExecute query; ValidUser is only
        /// recomputed in email mode, so on the password-only screen it stays false.
        /// </summary>
        private bool _validUser = false;
        private bool _validPassword = false;
        private string _errorText;
        private Color _validUserColor;
        private Color _validPasswordColor;
        private string _successErrorImage;
        private Color _successErrorColor;
        private bool _showPasswordSuccessImage = false;
        private bool _showEmailSuccessImage = false;

        /// <summary>
        /// Built once in the constructor from the two limits; later changes to PasswordMinLength or
        /// PasswordMaxLength through their public setters do not rebuild it.
        /// </summary>
        private string _passwordMinMaxMessage;

        private string _showhideImage;
        private bool _showHidePassword = false;

        /// <summary>
        /// PasswordRuleSet reads PasswordMinLength on every query, so a value set through the
        /// public setter affects the next validation at once.
        /// </summary>
        private int _PasswordMinLength;
        private int _PasswordMaxLength;

        private string _emailPlaceHolderText = null;
        private bool _showHidePasswordPlaceHolder = false;
        private string _passwordPlaceHolderText = null;
        private bool _isUserKeyPadNumuric = true;

        /// <summary>
        /// Set once in the constructor from config, with true as the default.
        /// </summary>
        private bool _isPasswordRules = false;
        /// <summary>
        /// Read from config on every access. "generic" and "custom" (any letter case) pick a rule
        /// set; any other value leaves only the minimum-length rule.
        /// </summary>
        public string PasswordRule => _settings.ConfigStore.GetValue("MobileService.App.PasswordRuleType", "generic");

        /// <summary>
        /// SavedEmail holds the last address that passed validation. It feeds both the
        /// password-contains-email rule and the email returned to the caller.
        /// </summary>
        private string _email, SavedEmail = string.Empty;
        private string _password;

        /// <summary>
        /// Assigned from the constructor args. A null name counts as empty in the contains-name
        /// checks, so it never fails a password.
        /// </summary>
        private string FirstName = string.Empty;
        private string LastName = string.Empty;

        /// <summary>
        /// Created in the constructor for both modes. The view calls them with "Focus" or another
        /// string as the parameter.
        /// </summary>
        public ICommand PasswordEntryfocused { get; protected set; }
        public ICommand PasswordEntryUnfocused { get; protected set; }

        /// <summary>
        /// Created only on the email-mode path of the constructor, so on the password-only screen
        /// these stay null.
        /// </summary>
        public ICommand UserEntryfocused { get; protected set; }
        public ICommand UserEntryUnfocused { get; protected set; }

        /// <summary>
        /// Both commands are built lazily by their getters, so the first access, whether from a
        /// property setter, OnIsBusyChanged or the view, creates them.
        /// </summary>
        RelayCommand _savePasswordCommand;
        RelayCommand _cancelCommand;

        /// <summary>
        /// Completes once: with OpenLogin after a successful submit, or as canceled from
        /// CancelCommand. It can be completed only once; a second submit or cancel is ignored.
        /// </summary>
        internal Task<PasswordExpireDialogResult> Execute() => _modalCompletionSource.Task;

        /// <summary>
        /// Created with the instance and readonly, so each view model yields exactly one outcome;
        /// showing the screen again needs a new instance.
        /// </summary>
        readonly TaskCompletionSource<PasswordExpireDialogResult> _modalCompletionSource = new TaskCompletionSource<PasswordExpireDialogResult>();
        RelayCommand<object> _showHidePasswordcommand;

        /// <summary>
        /// Field order matters here. Email is set before the email placeholder is computed, so a
        /// prefilled address hides the placeholder. PasswordRuleType runs last, after the config
        /// flags are read, so the rule icons start in their neutral state.
        /// </summary>
        public VmMELTEDORNewPwdExpired(bool emailPage, NewPwdExpiredEventArgs args)
        {

            // Each lookup asks the default MvvmLight container for a registered instance, so every
            // one of these types must be registered before this screen is built.
            _settings = SimpleIoc.Default.GetInstance<SettingsService>();
            _platform = SimpleIoc.Default.GetInstance<IPlatform>();
            _notify = SimpleIoc.Default.GetInstance<VmNotification>();
            _interact = SimpleIoc.Default.GetInstance<InteractionService>();
            _strings = SimpleIoc.Default.GetInstance<StringService>();

            SvcFactory = SimpleIoc.Default.GetInstance<IApiServiceFactory>();

            // The toggle starts true and the glyph is set to match, so the first tap of
            // ShowHidePasswordCommand turns it to false.
            ShowHidePassword = true;
            ShowPasswordSuccessImage = false;
            ShowEmailSuccessImage = false;
             
            changePasswordImage(ShowHidePassword);

            // args is dereferenced here, so the caller must pass a non-null instance.
            _oldPassword = args.Password;
            AcctNumber = args.AccountNumber;

            // Set before the branches because validation and the submit path branch on IsEmailPage
            // later.
            IsEmailPage = emailPage;

            // Email mode also wires the email focus commands, the email placeholder and the
            // email-specific header and placeholder texts; the other branch only sets texts and an
            // optional email.
            if (emailPage)
            {
                // When an email is supplied, the field is locked and the address is treated as
                // existing. IsNewEmail later sends false for it.
                if (!string.IsNullOrEmpty(args.Email))
                {
                    EmailEntryIsEnable = false;
                    SavedEmail = args.Email;
                    // Setting Email also raises SavePasswordCommand.RaiseCanExecuteChanged, which
                    // creates the command lazily if it does not exist yet.
                    Email = SavedEmail;

                }
                else
                {
                    EmailEntryIsEnable = true;
                }

                // The same handler serves focus and unfocus; the parameter tells them apart.
                UserEntryfocused = new Command(EmailFocusUnFocusCommandExecutedAsync);
                UserEntryUnfocused = new Command(EmailFocusUnFocusCommandExecutedAsync);


                // Application resources are read by key, so each key used in this constructor must
                // exist in the app's resources or construction fails here.
                Emailplaceholdervalue = Application.Current.Resources["ResetEmailPlaceholder"].ToString();
                // Empty email: shows the placeholder text with the flag false. Prefilled email:
                // clears the text with the flag true.
                AddDataToEmailPlaceHolderTextField(string.IsNullOrEmpty(Email) ? Emailplaceholdervalue : string.Empty, string.IsNullOrEmpty(Email) ? false : Email.Length > 0);

               var logintype = default(LoginType);

                if (logintype == default(LoginType))
                {
                    IsUserKeyPadNumeric = false;
                }
                else {
                    IsUserKeyPadNumeric = true;
                }
                // Email mode uses the email-flavoured header and password placeholders, while
                // ContentText comes from the same resource key in both modes.
                HeaderText = Application.Current.Resources["PwdEmailExpiryHeading"].ToString();
                ContentText = Application.Current.Resources["PwdEmailExpiryText"].ToString();
                PasswordPalceHolder = Application.Current.Resources["ResetEmailPasswordHeaderPlaceholder"].ToString();
                Passwordplaceholdervalue = Application.Current.Resources["ResetEmailPasswordPlaceholder"].ToString();
            }
            else
            {
                // A supplied email is stored even on the password-only screen, so SavedEmail still
                // feeds the contains-email rule and becomes the fallback email in the result.
                if (!string.IsNullOrEmpty(args.Email))
                {
                    SavedEmail = args.Email;
                    Email = SavedEmail;

                }
                HeaderText = Application.Current.Resources["PwdExpiryHeading"].ToString();
                ContentText = Application.Current.Resources["PwdEmailExpiryText"].ToString();
                PasswordPalceHolder = Application.Current.Resources["ResetPasswordHeaderPlaceholder"].ToString();
                Passwordplaceholdervalue = Application.Current.Resources["ResetPasswordPlaceholder"].ToString();
            }

            // Password focus commands are created for both modes.
            PasswordEntryfocused = new Command(PasswordFocusUnFocusCommandExecutedAsync);
            PasswordEntryUnfocused = new Command(PasswordFocusUnFocusCommandExecutedAsync); ;

            // Loaded in both modes, though only the email-mode validation ever assigns it to
            // ErrorText.
            EmailErrorMessage = Application.Current.Resources["EmailErrorMessage"].ToString();

            // Password is always null at this point, so this always shows the password placeholder
            // text.
            AddDataToPasswordPlaceHolderTextField(string.IsNullOrEmpty(Password) ? Passwordplaceholdervalue : string.Empty, string.IsNullOrEmpty(Password) ? false : Password.Length>0);

            // The limits come from app resources. StringToIntConverter turns a missing or
            // non-numeric value into 0.
            PasswordMaxLength = StringToIntConverter(Application.Current.Resources["NewPasswordMaxlimit"].ToString());
            PasswordMinLength = StringToIntConverter(Application.Current.Resources["NewPasswordMinlimit"].ToString());

            // For example, 8 and 16 give "Be between 8-16 characters", while 8 and 8 give
            // "Password must be 8 characters". Only the minimum is checked in PasswordRuleSet; the
            // maximum appears here in the message.
            if (PasswordMinLength != PasswordMaxLength)
            {
                // For example, limits of 6 and 20 give "Be between 6-20 characters".
                PasswordMinMaxMessage = $"Be between {PasswordMinLength}-{PasswordMaxLength} characters";

            }
            else
            {
                PasswordMinMaxMessage = $"Password must be {PasswordMaxLength} characters";

            }

            // These feed the contains-name checks in PasswordRuleSet; assigning them here, before
            // PasswordRuleType, does not affect the neutral icon state.
            FirstName = args.FirstName;
            LastName = args.LastName;

            // Both config values are read once here with defaults and are not refreshed while the
            // screen is open.
            IsPasswordRules= _settings.ConfigStore.GetValue("MobileService.App.EnablePasswordRules", true);
            IsKeyPadNumeric = _settings.ConfigStore.GetValue("MobileService.App.Password.IsNumeric", false);

            PasswordRuleType(PasswordRule);
        }

        /// <summary>
        /// Returns 0 for null, empty or unparsable text. For example, "12" gives 12 and "abc" gives
        /// 0. A minimum of 0 lets any non-empty password pass the length rule.
        /// </summary>
        public int StringToIntConverter(string value)
        {
            // TryParse also leaves this at 0 when it fails, so both failure paths return the same
            // value.
            int inNumber= 0;
            if (string.IsNullOrEmpty(value))
            {
                return 0;
            }

            // A negative string such as "-3" parses to -3 and is returned unchanged; only null,
            // empty and unparsable text become 0.
            if (int.TryParse(value, out inNumber))
            {
                return inNumber;
            }
            return 0;
        }


        /// <summary>
        /// Most setters in this class return early on an unchanged value, so re-running validation
        /// with the same outcome raises no extra change notifications.
        /// </summary>
        public bool EmailEntryIsEnable
        {
            get { return _emailEntryIsEnable; }
            private set
            {
                if (_emailEntryIsEnable == value)
                {
                    return;
                }
                _emailEntryIsEnable = value;
                RaisePropertyChanged(nameof(EmailEntryIsEnable));
            }
        }
        public bool IsEmailPage
        {
            get { return _isEmailPage; }
            private set
            {
                if (_isEmailPage == value)
                {
                    return;
                }
                _isEmailPage = value;
                RaisePropertyChanged(nameof(IsEmailPage));
            }
        }

        /// <summary>
        /// Recomputed on every CanExecute query in email mode; on the password-only screen it stays
        /// false.
        /// </summary>
        public bool ShowHideUserError
        {
            get { return _showHideUserError; }
            private set
            {
                if (_showHideUserError == value)
                {
                    return;
                }
                _showHideUserError = value;
                RaisePropertyChanged(nameof(ShowHideUserError));
            }
        }
        public bool ShowHideEmailPlaceHolder
        {
            get { return _showHideEmailPlaceHolder; }
            private set
            {
                if (_showHideEmailPlaceHolder == value)
                {
                    return;
                }
                _showHideEmailPlaceHolder = value;
                RaisePropertyChanged(nameof(ShowHideEmailPlaceHolder));
            }
        }
        public bool ValidUser
        {
            get { return _validUser; }
            private set
            {
                if (_validUser == value)
                {
                    return;
                }
                _validUser = value;
                RaisePropertyChanged(nameof(ValidUser));
            }
        }
        public bool ValidPassword
        {
            get { return _validPassword; }
            private set
            {
                if (_validPassword == value)
                {
                    return;
                }
                _validPassword = value;
                RaisePropertyChanged(nameof(ValidPassword));
            }
        }
        /// <summary>
        /// Unlike most setters here, ErrorText notifies on every assignment, even with the same
        /// text, and email-mode validation assigns it on every CanExecute query.
        /// </summary>
        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                _errorText = value;
                RaisePropertyChanged(nameof(ErrorText));
            }
        }
        /// <summary>
        /// Entry colour for the email field, chosen by SetTintColorForUser from both validation and
        /// the focus handlers.
        /// </summary>
        public Color ValidUserColor
        {
            get { return _validUserColor; }
            private set
            {
                if (_validUserColor == value)
                {
                    return;
                }
                _validUserColor = value;
                RaisePropertyChanged(nameof(ValidUserColor));
            }
        }
        /// <summary>
        /// Entry colour for the password field, chosen by SetTintColorForPassword.
        /// </summary>
        public Color ValidPasswordColor
        {
            get { return _validPasswordColor; }
            private set
            {
                if (_validPasswordColor == value)
                {
                    return;
                }
                _validPasswordColor = value;
                RaisePropertyChanged(nameof(ValidPasswordColor));
            }
        }
        /// <summary>
        /// Glyph and colour of the email status image are always set together by
        /// ChangeUserSuccessFaileImage.
        /// </summary>
        public string SuccessErrorImage
        {
            get { return _successErrorImage; }
            private set
            {
                if (_successErrorImage == value)
                {
                    return;
                }
                _successErrorImage = value;
                RaisePropertyChanged(nameof(SuccessErrorImage));
            }
        }
        public Color SuccessErrorColor
        {
            get { return _successErrorColor; }
            private set
            {
                if (_successErrorColor == value)
                {
                    return;
                }
                _successErrorColor = value;
                RaisePropertyChanged(nameof(SuccessErrorColor));
            }
        }

        /// <summary>
        /// Mirrors ValidPassword after each CanExecute query.
        /// </summary>
        public bool ShowPasswordSuccessImage
        {
            get { return _showPasswordSuccessImage; }
            private set
            {
                if (_showPasswordSuccessImage == value)
                {
                    return;
                }
                _showPasswordSuccessImage = value;
                RaisePropertyChanged(nameof(ShowPasswordSuccessImage));
            }
        }
        /// <summary>
        /// True for a valid or an invalid non-empty email and false for an empty one, as set by
        /// SetEmailEntryFieldTintColor.
        /// </summary>
        public bool ShowEmailSuccessImage
        {
            get { return _showEmailSuccessImage; }
            private set
            {
                if (_showEmailSuccessImage == value)
                {
                    return;
                }
                _showEmailSuccessImage = value;
                RaisePropertyChanged(nameof(ShowEmailSuccessImage));
            }

        }

        public string PasswordMinMaxMessage
        {
            get { return _passwordMinMaxMessage; }
            private set
            {
                if (_passwordMinMaxMessage == value)
                {
                    return;
                }
                _passwordMinMaxMessage = value;
                RaisePropertyChanged(nameof(PasswordMinMaxMessage));
            }
        }
        /// <summary>
        /// Holds one of the two glyph strings chosen by changePasswordImage.
        /// </summary>
        public string ShowhideImage
        {
            get { return _showhideImage; }
            private set
            {
                if (_showhideImage == value)
                {
                    return;
                }
                _showhideImage = value;
                RaisePropertyChanged(nameof(ShowhideImage));
            }
        }
        /// <summary>
        /// Starts true, flips with each tap of ShowHidePasswordCommand, and a submit sets it back
        /// to true.
        /// </summary>
        public bool ShowHidePassword
        {
            get { return _showHidePassword; }
            private set
            {
                if (_showHidePassword == value)
                {
                    return;
                }
                _showHidePassword = value;
                RaisePropertyChanged(nameof(ShowHidePassword));
            }
        }

        /// <summary>
        /// Unlike most properties here, both limit setters notify on every assignment.
        /// </summary>
        public int PasswordMinLength
        {
            get { return _PasswordMinLength; }
            set
            {
                _PasswordMinLength = value;
                RaisePropertyChanged(nameof(PasswordMinLength));
            }
        }
        public int PasswordMaxLength
        {
            get { return _PasswordMaxLength; }
            set
            {
                _PasswordMaxLength = value;
                RaisePropertyChanged(nameof(PasswordMaxLength));
            }
        }
        /// <summary>
        /// Starts null until the constructor or a focus change fills it with the placeholder text
        /// or an empty string.
        /// </summary>
        public string EmailPlaceHolderText
        {
            get { return _emailPlaceHolderText; }
            private set
            {
                if (_emailPlaceHolderText == value)
                {
                    return;
                }
                _emailPlaceHolderText = value;
                RaisePropertyChanged(nameof(EmailPlaceHolderText));
            }
        }
        /// <summary>
        /// The password placeholder flag and text are written together through
        /// AddDataToPasswordPlaceHolderTextField.
        /// </summary>
        public bool ShowHidePasswordPlaceHolder
        {
            get { return _showHidePasswordPlaceHolder; }
            private set
            {
                if (_showHidePasswordPlaceHolder == value)
                {
                    return;
                }
                _showHidePasswordPlaceHolder = value;
                RaisePropertyChanged(nameof(ShowHidePasswordPlaceHolder));
            }
        }
        public string PasswordPlaceHolderText
        {
            get { return _passwordPlaceHolderText; }
            private set
            {
                if (_passwordPlaceHolderText == value)
                {
                    return;
                }
                _passwordPlaceHolderText = value;
                RaisePropertyChanged(nameof(PasswordPlaceHolderText));
            }
        }

        /// <summary>
        /// The view passes "Focus" on focus. Any other non-empty string is handled as unfocus, and
        /// null or empty is ignored. On focus the placeholder text is cleared and the flag set. On
        /// unfocus the placeholder comes back only when Email is empty.
        /// </summary>
        void EmailFocusUnFocusCommandExecutedAsync(object param)
        {
            // The parameter must be a string or null; any other type makes this cast throw.
            string executingText = (string)param;
            
            if (string.IsNullOrEmpty(executingText))
            {
                return;
            }

            // For example, unfocus with an empty Email gives the placeholder text and false, while
            // unfocus with "a" gives empty text and true; focus always gives empty text and true.
            AddDataToEmailPlaceHolderTextField(executingText == "Focus" ? string.Empty : string.IsNullOrEmpty(Email) ? Emailplaceholdervalue : string.Empty, executingText == "Focus" ? true: string.IsNullOrEmpty(Email) ? false: Email.Length>0);

            if (executingText == "Focus")
            {
                // On focus, a valid email turns LightGray when editable and the success colour
                // when locked; an invalid non-empty one turns red; an empty one gets the focus
                // colour.
                if (ValidUser)
                {
                    // The third argument makes SetTintColorForUser use LightGray whenever the
                    // entry is editable, ahead of the valid and invalid colours.
                    if (EmailEntryIsEnable)
                    {
                        SetTintColorForUser(Color.Default, true, true);
                    }
                    else {
                        SetTintColorForUser(Color.Default, true,false);
                    }
                    
                }
                else if (!ShowHideUserError)
                {
                    SetTintColorForUser(
                        (Color)Application.Current.Resources["NewPasswordExpireFocusColor"], false,false);
                }
                else
                {
                    SetTintColorForUser(Color.Red, false, false);
                }
            }
            else
            {
                // Unfocus never uses LightGray: valid gives the success colour, a shown error
                // gives red, and anything else the unfocus colour.
                if (ValidUser)
                {
                    SetTintColorForUser(Color.Default, true, false);
                }
                else if (!ShowHideUserError)
                {
                    SetTintColorForUser(
                        (Color)Application.Current.Resources["NewPasswordExpireUnFocusColor"], false,false);
                }
                else
                {
                    SetTintColorForUser(Color.Red, false,false);
                }
            }
        }
        /// <summary>
        /// Same focus protocol as the email handler. Here the error colour depends on whether
        /// Password is empty rather than on ShowHideUserError.
        /// </summary>
        void PasswordFocusUnFocusCommandExecutedAsync(object param)
        {
            // As in the email handler, the parameter must be a string or null.
            string executingText = (string)param;

            if (string.IsNullOrEmpty(executingText))
            {
                return;
            }

            
            // The same pairing as for email: focus gives empty text and true, unfocus with an
            // empty Password gives the placeholder text and false, otherwise empty text and true.
            AddDataToPasswordPlaceHolderTextField(executingText == "Focus" ? string.Empty : string.IsNullOrEmpty(Password) ? Passwordplaceholdervalue : string.Empty, executingText == "Focus" ? true : string.IsNullOrEmpty(Password) ? false : Password.Length > 0);

            if (executingText == "Focus")
            {
                // On focus, valid gives the success colour, empty gives the focus colour, and a
                // non-empty invalid password gives red.
                if (ValidPassword)
                {
                    SetTintColorForPassword(Color.Default, true);
                }
                else if (string.IsNullOrEmpty(Password))
                {
                    SetTintColorForPassword((Color)Application.Current.Resources["NewPasswordExpireFocusColor"], false);
                }
                else
                {
                    SetTintColorForPassword(Color.Red, false);
                }
            }
            else
            {
                // Unfocus mirrors focus except that an empty field takes the unfocus colour.
                if (ValidPassword)
                {
                    SetTintColorForPassword(Color.Default, true);
                }
                else if (string.IsNullOrEmpty(Password))
                {
                    SetTintColorForPassword(
                        (Color)Application.Current.Resources["NewPasswordExpireUnFocusColor"], false);
                }
                else
                {
                    SetTintColorForPassword(Color.Red, false);
                }
            }
        }
        /// <summary>
        /// Every caller passes a matching pair, either empty text with true or the placeholder text
        /// with false, so the flag and the text never disagree.
        /// </summary>
        private void AddDataToEmailPlaceHolderTextField(string value, bool valueBool)
        {
            ShowHideEmailPlaceHolder = valueBool;
            EmailPlaceHolderText = value;
        }
        private void AddDataToPasswordPlaceHolderTextField(string value, bool valueBool)
        {

            ShowHidePasswordPlaceHolder = valueBool;
            PasswordPlaceHolderText = value;
        }

        /// <summary>
        /// Priority order: LightGray when IsContaisEmail is true, then the success colour when
        /// valid, otherwise the colour passed in.
        /// </summary>
        void SetTintColorForUser(Color color, bool isValid, bool IsContaisEmail)
        {
            if (IsContaisEmail)
            {
                ValidUserColor = Color.LightGray;
            }
            else if (isValid)
            {
                ValidUserColor =
                    (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"];

            }
            else
            {              
                ValidUserColor = color;
            }

        }
        /// <summary>
        /// A two-way choice: the success colour when valid, otherwise the colour passed in, with no
        /// LightGray override as the email version has.
        /// </summary>
        void SetTintColorForPassword(Color color, bool isValid)
        {
            if (isValid)
            {
                ValidPasswordColor = (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"];
            }
            else
            {
                ValidPasswordColor = color;
            }

        }

        /// <summary>
        /// Set once from config in the constructor; it has no equality guard and notifies on every
        /// assignment.
        /// </summary>
        public bool IsKeyPadNumeric
        {
            get { return _isKeyPadNumuric; }
            private set
            {
                _isKeyPadNumuric = value;
                RaisePropertyChanged(nameof(IsKeyPadNumeric));
            }
        }

        public bool IsPasswordRules
        {
            get { return _isPasswordRules; }
            private set
            {
                _isPasswordRules = value;
                RaisePropertyChanged(nameof(IsPasswordRules));
            }
        }

        /// <summary>
        /// Starts true and is only assigned on the email-mode path of the constructor.
        /// </summary>
        public bool IsUserKeyPadNumeric
        {
            get { return _isUserKeyPadNumuric; }
            private set
            {
                _isUserKeyPadNumuric = value;
                RaisePropertyChanged(nameof(IsUserKeyPadNumeric));
            }
        }



        /// <summary>
        /// Each change re-queries SavePasswordCommand. Its CanExecute also refreshes all the
        /// validation visuals, so live highlighting depends on this call.
        /// </summary>
        public string Email
        {
            get { return _email; }
            set
            {
                if (_email == value)
                {
                    return;
                }
                _email = value;
                RaisePropertyChanged(nameof(Email));
                // The getter creates the command if needed, so this call works even when Email is
                // set during construction.
                SavePasswordCommand.RaiseCanExecuteChanged();
            }
        }
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password == value)
                {
                    return;
                }
                _password = value;
                RaisePropertyChanged(nameof(Password));
                // The same re-query as Email, so typing in either field refreshes the whole
                // validation state.
                SavePasswordCommand.RaiseCanExecuteChanged();
            }
        }
        public RelayCommand SavePasswordCommand
        {
            get
            {
                // The command is bound to SavePasswordCommandCanExecute, which is why re-querying
                // it reruns all the validation side effects.
                return _savePasswordCommand ?? (_savePasswordCommand = new RelayCommand(
                           SavePasswordCommandExecute,
                           SavePasswordCommandCanExecute));
            }
        }
        bool SavePasswordCommandCanExecute() => SavePasswordCanExecute();
        /// <summary>
        /// Besides returning enablement, this method updates the error text, the colours and the
        /// rule icons. It runs whenever a bound control re-queries the command: on Email or
        /// Password change and on busy change.
        /// </summary>
        protected virtual bool SavePasswordCanExecute()
        {
            if (IsEmailPage)
            {
                // The first assignment holds whether the email matches. The next line turns it
                // into "non-empty and not matching", so an empty field shows no error.
                ShowHideUserError = Regex.IsMatch(string.IsNullOrEmpty(Email) ? string.Empty : Email, EmailAddressValidationPattern, RegexOptions.IgnoreCase);
                ShowHideUserError = !string.IsNullOrEmpty(Email) && !ShowHideUserError;
                ErrorText = Regex.IsMatch(string.IsNullOrEmpty(Email) ? string.Empty : Email, EmailAddressValidationPattern, RegexOptions.IgnoreCase) ? string.Empty : EmailErrorMessage;
                // The email branch runs before PasswordRuleSet. SetEmailEntryFieldTintColor may
                // update SavedEmail, and the password's contains-email check must see the current
                // value.
                ValidUser = string.IsNullOrEmpty(Email) ? false : Regex.IsMatch(Email, EmailAddressValidationPattern, RegexOptions.IgnoreCase);

                SetEmailEntryFieldTintColor();
            }
            // The && short-circuits, so an empty password never reaches PasswordRuleSet.
            // SetPassworsEntryFieldTintColor resets the rule icons for that case.
            ValidPassword = !string.IsNullOrEmpty(Password) && PasswordRuleSet(Password);
            ShowPasswordSuccessImage = ValidPassword;

            // Runs after ValidPassword is set, so the colour choice and the icon reset use the new
            // verdict.
            SetPassworsEntryFieldTintColor();

            if (IsEmailPage)
            {
                // IsBusy is part of the condition. OnIsBusyChanged re-queries it, which keeps Save
                // disabled while a submit is running.
                return !string.IsNullOrEmpty(_email) && !string.IsNullOrEmpty(_password) && !IsBusy && ValidUser && ValidPassword;
            }
            else
            {
                // The password-only screen ignores Email for enablement; only a non-empty valid
                // password and not being busy count.
                return !string.IsNullOrEmpty(_password) && !IsBusy && ValidPassword;
            }
        }

        /// <summary>
        /// async void, so every exception has to be caught inside. The final catch-all turns any
        /// other failure into an alert instead of letting it escape.
        /// </summary>
        async void SavePasswordCommandExecute()
        {
            // The same message string is passed to AddBusy and RemoveBusy so the two calls pair
            // up.
            const String busyMessage = "Changing password...";
            // AddBusy runs before the try, so the finally that calls RemoveBusy only covers code
            // after the busy state was added.
            AddBusy(busyMessage);

            // Resets the show/hide toggle to its initial state (true) before submitting.
            ShowHidePassword = true;
            changePasswordImage(ShowHidePassword);
            try
            {
                bool tryAgain;
                // The loop repeats only after a network failure, and only when VmInitializing
                // returns true. Every other path ends after one attempt.
                do
                {
                    tryAgain = false;
                    try
                    {
                        // A new service is created on each pass, including retries after a network
                        // fault.
                        MobilePlayerService svc = SvcFactory.CreateMobilePlayerService();

                        if (IsEmailPage)
                        {
                            // EmailEntryIsEnable was set false when the constructor got an email
                            // and true otherwise, so IsNewEmail is true only for a typed address.
                            ForceEmailUpdateArgs EmailArgs = new ForceEmailUpdateArgs
                            {
                                IsNewEmail = EmailEntryIsEnable,
                                EmailAddress = Email,
                                NewPassword = Password,
                                AcctNum = string.IsNullOrEmpty(AcctNumber) ? string.Empty : AcctNumber
                            };

                            await svc.EmailUpdateForExistingUser(EmailArgs);

                        }
                        else {
                            var args = new ChangePasswordArgs { OldPassword = _oldPassword, NewPassword = Password };
                            await svc.ChangePassword(args);
                        }                    

                        // Reached only after the service call returns without throwing. When Email
                        // is empty it falls back to SavedEmail.
                        _modalCompletionSource.TrySetResult(new PasswordExpireDialogResult { ModalResult = NewPwdDialogModalResult.OpenLogin, Email = string.IsNullOrEmpty(Email) ? SavedEmail : Email });

                    }
                    catch (ApiFaultException2 faultError) when (faultError.Reason == ApiFaultReason.NetworkUnavailable)
                    {
                        // Only NetworkUnavailable faults reach here because of the when filter;
                        // any other ApiFaultException2 skips this handler and goes to the next
                        // one.
                        VmInitializing vmInitializing = new VmInitializing(_notify);
                        // Awaited inside the loop, so the busy state stays on while it runs; its
                        // result decides between another pass and closing the app.
                        bool tryAnotherEnvironment = await vmInitializing.Execute(null);
                        if (tryAnotherEnvironment)
                        {
                            tryAgain = true;
                        }
                        else
                        {
                            // When VmInitializing returns false, the app is closed instead of
                            // retrying.
                            _platform.CloseApp();
                        }
                    }
                    catch (ApiFaultException2 exc)
                    {
                        // Title and text start with defaults; each listed reason sets its own text
                        // and some also change the title.
                        string title = "Password Change Failed";
                        string text = string.Empty;

                        switch (exc.Reason)
                        {
                            case ApiFaultReason.InvalidUserAndPassword:
                                text = "Invalid account number or password";
                                break;

                            case ApiFaultReason.NewPasswordIsInHistory:
                                title = "Password Cannot be Updated!";
                                text = "New password cannot be same as your last 5 passwords.";
                                break;

                            case ApiFaultReason.NewPasswordTooShort:
                                text = "The new password is too short.";
                                break;

                            case ApiFaultReason.AccountLocked:
                                // The only reason whose text comes from the string service rather
                                // than a literal.
                                text = _strings["AccountLockedText"];
                                break;

                            case ApiFaultReason.SportsbookDenied:
                                text = "Your account is not enabled for account wagering.";
                                break;

                            case ApiFaultReason.AccountDisabled:
                                text = "Your account is disabled.";
                                break;

                            // A second reason mapped to the same title and text as
                            // NewPasswordIsInHistory.
                            case ApiFaultReason.NewPasswordCanNotBeLast5Password:
                                title = "Password Cannot be Updated!";
                                text = "New password cannot be same as your last 5 passwords.";
                                break;
                            case ApiFaultReason.EmailAddressAlreadyInUse:
                                title = "Email address in use";
                                text = "This email address is already in use by an existing account.";
                                break;
                            // Unlisted reasons go to the shared notification handler with no
                            // alert. The return still runs the finally, so the busy state is
                            // cleared.
                            default:
                                await _notify.HandleException(exc);
                                return;
                        } 
                        // Reached for every listed reason. tryAgain is still false here, so the
                        // loop ends after the alert closes.
                        await _interact.DisplayAlert(title, text, "OK");
                    }
                    catch (Exception exc)
                    {
                        // Any non-API failure shows the exception's own message under the default
                        // title.
                        const string title = "Password Change Failed";
                        string text = exc.Message;
                        await _interact.DisplayAlert(title, text, "OK");
                    }
                } while (tryAgain);
            }
            finally
            {
                // Runs on every exit path, including the early return, so IsBusy drops and Save
                // and Cancel are re-enabled.
                RemoveBusy(busyMessage);
            }
        }  

        /// <summary>
        /// A valid email is copied into SavedEmail here. This is the only place after construction
        /// where SavedEmail changes.
        /// </summary>
        private void SetEmailEntryFieldTintColor()
        {
            // ValidUser was set just before this call in SavePasswordCanExecute, so this branch
            // reflects the current Email.
            if (ValidUser)
            {
                SavedEmail = Email;
                ChangeUserSuccessFaileImage(true, true);
                SetTintColorForUser(Color.Default, true, false);
            }
            else if (string.IsNullOrEmpty(Email))
            {
                // An empty field shows the success-colour image but keeps it hidden (isVisable
                // false), and uses the unfocus colour instead of red.
                ChangeUserSuccessFaileImage(true, false);
                SetTintColorForUser((Color)Application.Current.Resources["NewPasswordExpireUnFocusColor"], false, false);
            }
            else
            {
                // A non-empty invalid email shows the failure glyph in red and also tints the
                // entry red.
                ChangeUserSuccessFaileImage(false, true);
                SetTintColorForUser(Color.Red, false, false);
            }
        }
        private void SetPassworsEntryFieldTintColor()
        {
            if (ValidPassword)
            {
                SetTintColorForPassword(Color.Default, true);
            }
            else
            {
                // PasswordRuleSet is skipped for an empty password, so this puts the rule icons
                // back to neutral after the field is cleared.
                if (string.IsNullOrEmpty(Password))
                {
                    PasswordRuleType(PasswordRule);
                }
                // An empty password uses the unfocus colour, and a non-empty invalid one uses the
                // focus colour rather than red while the user is still typing.
                SetTintColorForPassword(string.IsNullOrEmpty(Password) ? (Color)Application.Current.Resources["NewPasswordExpireUnFocusColor"] : (Color)Application.Current.Resources["NewPasswordExpireFocusColor"], false);
            }
        }

        /// <summary>
        /// Both commands depend on IsBusy, so both must be re-queried whenever it changes.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            // The base handler runs first; then both commands are re-queried so their enablement
            // follows the new IsBusy value.
            base.OnIsBusyChanged();
            CancelCommand.RaiseCanExecuteChanged();
            SavePasswordCommand.RaiseCanExecuteChanged();
        }
        public RelayCommand CancelCommand
        {
            get
            {
                // Built on first access with _CancelCommandCanExecute as its enablement check.
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(
                           CancelCommandExecute,
                           _CancelCommandCanExecute));
            }
        }
        /// <summary>
        /// Cancel is blocked while busy. This keeps it from completing the modal task while a
        /// submit might still complete it.
        /// </summary>
        bool _CancelCommandCanExecute() => !IsBusy;
        void CancelCommandExecute()
        {
            // A caller awaiting Execute sees this as a TaskCanceledException rather than a result.
            _modalCompletionSource.TrySetCanceled();
        }

        public RelayCommand<object> ShowHidePasswordCommand
        {
            get
            {
                // The true argument is MvvmLight's keepTargetAlive flag, which holds a strong
                // reference to the lambda's target; with no CanExecute given, the command is
                // always enabled.
                return _showHidePasswordcommand ?? (_showHidePasswordcommand = new RelayCommand<object>(
                           async (param) =>
                           {
                               ShowHidePassword = !ShowHidePassword;
                               changePasswordImage(ShowHidePassword);
                           }, true));
            }
        }
        public void changePasswordImage(bool value)
        {
            // Each of the two values maps to one fixed glyph string; the constructor, the submit
            // path and each toggle call this right after changing ShowHidePassword.
            ShowhideImage = value ? "\uE940" : "\uE920";
        }

        /// <summary>
        /// value picks the success or failure colour and glyph; isVisable only controls whether the
        /// image is shown.
        /// </summary>
        public void ChangeUserSuccessFaileImage(bool value, bool isVisable)
        {
            // The visibility flag is set first and independently of value, so
            // SetEmailEntryFieldTintColor can pair the success colour with a hidden image for an
            // empty field.
            ShowEmailSuccessImage = isVisable;
            SuccessErrorColor = value ? (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"] : Color.Red;
            SuccessErrorImage = value ? "\uE625" : "\uE0E0";
        }


        /// <summary>
        /// Each rule row has four bound values: a colour, a glyph, a pass flag and a visibility
        /// flag. PasswordRuleSet sets the first three; PasswordRuleType sets visibility and resets
        /// the glyph and colour.
        /// </summary>
        public Color ValidNumberColor
        {
            get { return _validNumberColor; }
            private set
            {
                if (_validNumberColor == value)
                {
                    return;
                }
                _validNumberColor = value;
                RaisePropertyChanged(nameof(ValidNumberColor));
            }
        }
        public Color ValidUpperLowerColor
        {
            get { return _validUpperLowerColor; }
            private set
            {
                if (_validUpperLowerColor == value)
                {
                    return;
                }
                _validUpperLowerColor = value;
                RaisePropertyChanged(nameof(ValidUpperLowerColor));
            }
        }
        public Color ValidAlphabetColor
        {
            get { return _validAlphabetColor; }
            private set
            {
                if (_validAlphabetColor == value)
                {
                    return;
                }
                _validAlphabetColor = value;
                RaisePropertyChanged(nameof(ValidAlphabetColor));
            }
        }
        public Color ValidMinMaxlengthColor
        {
            get { return _validMinMaxlengthColor; }
            private set
            {
                if (_validMinMaxlengthColor == value)
                {
                    return;
                }
                _validMinMaxlengthColor = value;
                RaisePropertyChanged(nameof(ValidMinMaxlengthColor));
            }
        }
        public Color ValidSplCharacterColor
        {
            get { return _validSplCharacterColor; }
            private set
            {
                if (_validSplCharacterColor == value)
                {
                    return;
                }
                _validSplCharacterColor = value;
                RaisePropertyChanged(nameof(ValidSplCharacterColor));
            }
        }
        public Color ValidEmailNameColor
        {
            get { return _validEmailNameColor; }
            private set
            {
                if (_validEmailNameColor == value)
                {
                    return;
                }
                _validEmailNameColor = value;
                RaisePropertyChanged(nameof(ValidEmailNameColor));
            }
        }

        public string ValidNumberImage
        {
            get { return _validNumberImage; }
            private set
            {
                if (_validNumberImage == value)
                {
                    return;
                }
                _validNumberImage = value;
                RaisePropertyChanged(nameof(ValidNumberImage));
            }
        }
        public string ValidUpperLowerImage
        {
            get { return _validUpperLowerImage; }
            private set
            {
                if (_validUpperLowerImage == value)
                {
                    return;
                }
                _validUpperLowerImage = value;
                RaisePropertyChanged(nameof(ValidUpperLowerImage));
            }
        }
        public string ValidAlphabetImage
        {
            get { return _validAlphabetImage; }
            private set
            {
                if (_validAlphabetImage == value)
                {
                    return;
                }
                _validAlphabetImage = value;
                RaisePropertyChanged(nameof(ValidAlphabetImage));
            }
        }
        public string ValidMinMaxlengthImage
        {
            get { return _validMinMaxlengthImage; }
            private set
            {
                if (_validMinMaxlengthImage == value)
                {
                    return;
                }
                _validMinMaxlengthImage = value;
                RaisePropertyChanged(nameof(ValidMinMaxlengthImage));
            }
        }
        public string ValidSplCharacterImage
        {
            get { return _validSplCharacterImage; }
            private set
            {
                if (_validSplCharacterImage == value)
                {
                    return;
                }
                _validSplCharacterImage = value;
                RaisePropertyChanged(nameof(ValidSplCharacterImage));
            }
        }
        public string ValidEmailNameImage
        {
            get { return _validEmailNameImage; }
            private set
            {
                if (_validEmailNameImage == value)
                {
                    return;
                }
                _validEmailNameImage = value;
                RaisePropertyChanged(nameof(ValidEmailNameImage));
            }
        }


        /// <summary>
        /// Pass flags are written only by PasswordRuleSet, and its final verdict reads them back
        /// through these properties, so they must be assigned before the return statements.
        /// </summary>
        public bool IsValidNumber
        {
            get { return _isValidNumber; }
            private set
            {
                if (_isValidNumber == value)
                {
                    return;
                }
                _isValidNumber = value;
                RaisePropertyChanged(nameof(IsValidNumber));
            }
        }
        public bool IsValidUpperLower
        {
            get { return _isValidUpperLower; }
            private set
            {
                if (_isValidUpperLower == value)
                {
                    return;
                }
                _isValidUpperLower = value;
                RaisePropertyChanged(nameof(IsValidUpperLower));
            }
        }
        public bool IsValidAlphabet
        {
            get { return _isValidAlphabet; }
            private set
            {
                if (_isValidAlphabet == value)
                {
                    return;
                }
                _isValidAlphabet = value;
                RaisePropertyChanged(nameof(IsValidAlphabet));
            }
        }
        public bool IsValidMinMaxlength
        {
            get { return _isValidMinMaxlength; }
            private set
            {
                if (_isValidMinMaxlength == value)
                {
                    return;
                }
                _isValidMinMaxlength = value;
                RaisePropertyChanged(nameof(IsValidMinMaxlength));
            }
        }
        public bool IsValidSplCharacter
        {
            get { return _isValidSplCharacter; }
            private set
            {
                if (_isValidSplCharacter == value)
                {
                    return;
                }
                _isValidSplCharacter = value;
                RaisePropertyChanged(nameof(IsValidSplCharacter));
            }
        }
        public bool IsValidEmailName
        {
            get { return _isValidEmailName; }
            private set
            {
                if (_isValidEmailName == value)
                {
                    return;
                }
                _isValidEmailName = value;
                RaisePropertyChanged(nameof(IsValidEmailName));
            }
        }

        /// <summary>
        /// Visibility flags are written only by PasswordRuleType, once from the constructor and
        /// again whenever an empty password resets the icons.
        /// </summary>
        public bool IsNumberVisable
        {
            get { return _isNumberVisable; }
            private set
            {
                if (_isNumberVisable == value)
                {
                    return;
                }
                _isNumberVisable = value;
                RaisePropertyChanged(nameof(IsNumberVisable));
            }
        }

        public bool IsUpperLowerVisable
        {
            get { return _isUpperLowerVisable; }
            private set
            {
                if (_isUpperLowerVisable == value)
                {
                    return;
                }
                _isUpperLowerVisable = value;
                RaisePropertyChanged(nameof(IsUpperLowerVisable));
            }
        }
        public bool IsAlphabetVisable
        {
            get { return _isAlphabetVisable; }
            private set
            {
                if (_isAlphabetVisable == value)
                {
                    return;
                }
                _isAlphabetVisable = value;
                RaisePropertyChanged(nameof(IsAlphabetVisable));
            }
        }
        public bool IsMinMaxlengthVisable
        {
            get { return _isMinMaxlengthVisable; }
            private set
            {
                if (_isMinMaxlengthVisable == value)
                {
                    return;
                }
                _isMinMaxlengthVisable = value;
                RaisePropertyChanged(nameof(IsMinMaxlengthVisable));
            }
        }
        public bool IsSplCharacterVisable
        {
            get { return _isSplCharacterVisable; }
            private set
            {
                if (_isSplCharacterVisable == value)
                {
                    return;
                }
                _isSplCharacterVisable = value;
                RaisePropertyChanged(nameof(IsSplCharacterVisable));
            }
        }
        public bool IsEmailNameVisable
        {
            get { return _isEmailNameVisable; }
            private set
            {
                if (_isEmailNameVisable == value)
                {
                    return;
                }
                _isEmailNameVisable = value;
                RaisePropertyChanged(nameof(IsEmailNameVisable));
            }
        }


        /// <summary>
        /// Backing fields for the rule-row properties; they keep default values until
        /// PasswordRuleType or PasswordRuleSet assigns them.
        /// </summary>
        private Color _validNumberColor;
        private Color _validUpperLowerColor;
        private Color _validAlphabetColor;
        private Color _validMinMaxlengthColor;
        private Color _validSplCharacterColor;
        private Color _validEmailNameColor;

        private string _validNumberImage;
        private string _validUpperLowerImage;
        private string _validAlphabetImage;
        private string _validMinMaxlengthImage;
        private string _validSplCharacterImage;
        private string _validEmailNameImage;

        private bool _isValidNumber;
        private bool _isValidUpperLower;
        private bool _isValidAlphabet;
        private bool _isValidMinMaxlength;
        private bool _isValidSplCharacter;
        private bool _isValidEmailName;

        private bool _isNumberVisable;
        private bool _isUpperLowerVisable;
        private bool _isAlphabetVisable;
        private bool _isMinMaxlengthVisable;
        private bool _isSplCharacterVisable;
        private bool _isEmailNameVisable;



        /// <summary>
        /// Updates each rule's icon, colour and flag, then returns the verdict for the active
        /// PasswordRule. All checks run whatever the rule set is, but PasswordRuleType hides the
        /// rows that do not apply.
        /// </summary>
        public bool PasswordRuleSet(string password)
        {
            // Each rule's regex runs once for each bound value; the results agree because the
            // input does not change between calls.
            ValidNumberImage = Regex.IsMatch(password, NumericRegex) ? "\uE625" : "\uE0E0";
            ValidNumberColor = Regex.IsMatch(password, NumericRegex) ? (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"] : Color.Red;
            IsValidNumber = Regex.IsMatch(password, NumericRegex);

            ValidAlphabetImage = Regex.IsMatch(password, alphabetsRegex) ? "\uE625" : "\uE0E0";
            ValidAlphabetColor = Regex.IsMatch(password, alphabetsRegex) ? (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"] : Color.Red;
            IsValidAlphabet = Regex.IsMatch(password, alphabetsRegex);


            // For example, "Tiger42go" passes both lookaheads, while "tiger42go" fails the
            // uppercase one and gets the red glyph.
            bool upperLowerValidation = Regex.IsMatch(password, UppercaseRegex) && Regex.IsMatch(password, LowercaseRegex);
            ValidUpperLowerImage = upperLowerValidation ? "\uE625" : "\uE0E0";
            ValidUpperLowerColor = upperLowerValidation ? (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"] : Color.Red;
            IsValidUpperLower = upperLowerValidation;

            // Only the minimum length is enforced. With a minimum of 8, "Abc12345" (8 characters)
            // passes and "Abc1234" fails.
            bool minLengthValidation = (!string.IsNullOrEmpty(Password) ? (Password.Length < PasswordMinLength ? false : true) : false);
            // The glyph, colour and flag all follow the single minLengthValidation value computed
            // above.
            ValidMinMaxlengthImage = minLengthValidation ? "\uE625" : "\uE0E0";
            ValidMinMaxlengthColor = minLengthValidation ? (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"] : Color.Red;
            IsValidMinMaxlength = minLengthValidation;


            // validSplCharacter being true means a disallowed character is present. It forces the
            // red failure glyph for that row, whatever specialCharacterExist says.
            bool validSplCharacter = Regex.IsMatch(password, specialCharactersRegex);
            bool specialCharacterExist = password.Any(ch => !char.IsLetterOrDigit(ch)) ? true : Password.Length > 0? true : false;
            if (validSplCharacter)
            {
                ValidSplCharacterImage = "\uE0E0";
            }
            else
            {
                // The third glyph is the same neutral value PasswordRuleType uses to reset the
                // icons.
                ValidSplCharacterImage = specialCharacterExist ? "\uE625" : "\uE0F0";
            }

            // A three-way colour: red when a disallowed character is present, the success colour
            // when specialCharacterExist holds, otherwise the default rule colour.
            ValidSplCharacterColor = validSplCharacter ? Color.Red : (specialCharacterExist) ? (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"] : (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"];
            IsValidSplCharacter = specialCharacterExist;


            // A case-insensitive substring test. With FirstName "Ann", the password "Joanne1A"
            // contains "ann" and fails. Empty names and an empty SavedEmail are skipped.
            bool emailValidation = !string.IsNullOrEmpty(SavedEmail) && password.ToLower().Contains(SavedEmail.ToLower());
            // Names are compared the same way as the email, in lower case, so "ANN" inside the
            // password also matches a FirstName of "Ann".
            bool firstNameValidation = !string.IsNullOrEmpty(FirstName) && password.ToLower().Contains(FirstName.ToLower());
            bool lastNameValidation = !string.IsNullOrEmpty(LastName) && password.ToLower().Contains(LastName.ToLower());
            // This row also needs a non-empty Password, so an empty value never passes it.
            bool nameValidation = !string.IsNullOrEmpty(Password) && !emailValidation && !firstNameValidation && !lastNameValidation;

            ValidEmailNameImage = nameValidation ? "\uE625" : "\uE0E0";
            ValidEmailNameColor = nameValidation ? (Color)Application.Current.Resources["LoginPasswordSuccessTextColor"] : Color.Red;
            IsValidEmailName = nameValidation;

            // Generic needs a digit, both letter cases, the minimum length, no name or email
            // inside, and none of the disallowed characters. Custom swaps the case rule for any
            // letter plus the special-character flag and drops the name check.
            if (PasswordRule.ToLower() == "generic")
            {
                // Traced with a minimum of 8 and no matching name or email: "Tiger42go" has a
                // digit, both cases, 9 characters and no disallowed character, so it returns true;
                // "Tiger'42go" fails only because of the apostrophe.
                return IsValidNumber && IsValidUpperLower && IsValidMinMaxlength && IsValidEmailName && !validSplCharacter;
            }
            else if (PasswordRule.ToLower() == "custom")
            {
                return IsValidNumber && IsValidAlphabet && IsValidMinMaxlength && IsValidSplCharacter && !validSplCharacter;
            }
            else {
                // Any other configured rule value depends on the minimum length alone.
                return IsValidMinMaxlength;
            }
        }
        
        /// <summary>
        /// Sets which rule rows are visible and resets the shown ones to the neutral glyph and the
        /// default colour. Hidden rows keep whatever values they had before.
        /// </summary>
        public void PasswordRuleType(string TypeOfRule)
        {
            // ToLower makes the match ignore case, so "Generic" and "GENERIC" both pick this
            // branch, as in PasswordRuleSet.
            if (TypeOfRule.ToLower() == "generic")
            {
                IsNumberVisable = true;

                ValidNumberImage = "\uE0F0";
                ValidNumberColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"]; ;

                IsAlphabetVisable = false;

                IsUpperLowerVisable = true;
                ValidUpperLowerImage = "\uE0F0";
                ValidUpperLowerColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"];

                IsMinMaxlengthVisable = true;
                ValidMinMaxlengthImage = "\uE0F0";
                ValidMinMaxlengthColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"];

                IsSplCharacterVisable = true;
                ValidSplCharacterImage = "\uE0F0";
                ValidSplCharacterColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"];

                IsEmailNameVisable = true;
                ValidEmailNameImage = "\uE0F0";
                ValidEmailNameColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"];

            }
            else if (TypeOfRule.ToLower() == "custom")
            {
                // Custom shows the number, alphabet, length and special-character rows and hides
                // the upper/lower and name rows.
                IsNumberVisable = true;

                ValidNumberImage = "\uE0F0";
                ValidNumberColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"]; ;

                IsAlphabetVisable = true;
                ValidAlphabetImage = "\uE0F0";
                ValidAlphabetColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"];

                IsUpperLowerVisable = false;

                IsMinMaxlengthVisable = true;
                ValidMinMaxlengthImage = "\uE0F0";
                ValidMinMaxlengthColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"];

                IsSplCharacterVisable = true;
                ValidSplCharacterImage = "\uE0F0";
                ValidSplCharacterColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"];

                IsEmailNameVisable = false;
            }
            else
            {
                // Only the length row stays visible and is reset; the others are hidden with their
                // old values.
                IsNumberVisable = false;

                IsAlphabetVisable = false;

                IsUpperLowerVisable = false;

                IsMinMaxlengthVisable = true;
                ValidMinMaxlengthImage = "\uE0F0";
                ValidMinMaxlengthColor = (Color)Application.Current.Resources["PasswordRuleIconDefaultColor"];

                IsSplCharacterVisable = false;

                IsEmailNameVisable = false;

            }
        }


        /// <summary>
        /// Header, content and password placeholder texts are set from resources in the
        /// constructor, and their private setters are not called anywhere else.
        /// </summary>
        private string _headerText;
        private string _contentText;
        private string _passwordPalceHolder;

        public string HeaderText
        {
            get { return _headerText; }
            private set
            {
                if (_headerText == value)
                {
                    return;
                }
                _headerText = value;
                RaisePropertyChanged(nameof(HeaderText));
            }
        }
        public string ContentText
        {
            get { return _contentText; }
            private set
            {
                if (_contentText == value)
                {
                    return;
                }
                _contentText = value;
                RaisePropertyChanged(nameof(ContentText));
            }
        }
        public string PasswordPalceHolder
        {
            get { return _passwordPalceHolder; }
            private set
            {
                if (_passwordPalceHolder == value)
                {
                    return;
                }
                _passwordPalceHolder = value;
                RaisePropertyChanged(nameof(PasswordPalceHolder));
            }
        }
    }
}
