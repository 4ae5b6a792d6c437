/*
 * Backs a modal identity check that asks for a date of birth and the last four characters of an
 * SSN, validates each field as it loses focus, and submits both to the account API. Focus changes
 * arrive as commands carrying "Focus" or "UnFocus" and update placeholder, error and colour
 * properties, and each change makes Submit re-check whether it can run. Execute gives the caller a
 * task from one completion source. It completes with CloseOk and the login response on success,
 * with VerifyAttemptsExceeded on API status 64, or as canceled by the cancel command. Other
 * failures are reported and leave the dialog open.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.AppServices;
using PLEE.Services;
using PLEE.ViewModels;
using PLEE.ServiceModel.Account;
using PLEE.Platform;
using PLEE.ServiceModel;
using Xamarin.Forms;


namespace MELTEDOR.ViewModels
{
    public class VmTwoFactorAuth : VmStgBase
    {
        private readonly NavigationService2 _nav;
        private readonly StringService _strings;
        private readonly InteractionService _interact;
        private readonly IApiServiceFactory _svcFactory;
        protected readonly VmNotification _notify;
        /// <summary>
        /// This source completes once, with a result or as canceled; the first path to complete
        /// it decides, and a later submit or cancel is ignored.
        /// </summary>
        private readonly TaskCompletionSource<LoginDialogResult> _modalCompletionSource = new TaskCompletionSource<LoginDialogResult>();
        private string _dateOfBirthErrorText;
        private DateTime _dateOfBirth = DateTime.Today;
        private string _dateOfBirthText;
        private bool _showHideSSNPlaceHolder;
        private bool _showHideSSNError;

        private bool _showHideDOBPlaceHolder;
        private bool _showHideDOBError;
        private string _last4DigitsOfSSN;
        private string _ssnErrorText;
        private string _ssnPlaceholder;
        private int _ssnMaxLength;
        /// <summary>
        /// Starts with the placeholder header colour; the date handler switches it to the entry
        /// text colour once the date field loses focus.
        /// </summary>
        private Color _dateOfBirthTextColor = (Color)Application.Current.Resources["LoginEntryPlaceHolderHeaderColor"];

        public VmTwoFactorAuth()
        {
            _nav = SimpleIoc.Default.GetInstance<NavigationService2>();
            _strings = SimpleIoc.Default.GetInstance<StringService>();
            _interact = SimpleIoc.Default.GetInstance<InteractionService>();
            _svcFactory = SimpleIoc.Default.GetInstance<IApiServiceFactory>();
            _notify = SimpleIoc.Default.GetInstance<VmNotification>();
            DateOfBirthUnfocusedCommand = new Command(DateOfBirthUnfocused);
            SSNFocusedUnfocusedCommand = new Command(SSNFocusedUnfocused);
            SSNPlaceholder = _strings["SSNPlaceholder"];
            DateOfBirthText = _strings["DateOfBirthPlaceholder"];
            // The maximum length is stored as text in the string table; a non-numeric value makes
            // Convert.ToInt32 throw here in the constructor.
            SSNMaxLength = Convert.ToInt32(_strings["TwoFASSNMaxLength"]);
        }

        public ICommand DateOfBirthUnfocusedCommand { get; private set; }
        public ICommand SSNFocusedUnfocusedCommand { get; private set; }

        public DateTime DateOfBirth
        {
            get { return _dateOfBirth; }
            set
            {
                if (_dateOfBirth == value) return;
                _dateOfBirth = value;
                RaisePropertyChanged(() => DateOfBirth);
                // SubmitCommandCanExecute reads this value, so each change re-evaluates whether
                // Submit is enabled.
                SubmitCommand.RaiseCanExecuteChanged();
            }
        }

        public string DateOfBirthErrorText
        {
            get { return _dateOfBirthErrorText; }
            set
            {
                if (_dateOfBirthErrorText == value) return;
                _dateOfBirthErrorText = value;
                RaisePropertyChanged(() => DateOfBirthErrorText);
            }
        }

        public string DateOfBirthText
        {
            get { return _dateOfBirthText; }
            set
            {
                if (_dateOfBirthText == value) return;
                _dateOfBirthText = value;
                RaisePropertyChanged(() => DateOfBirthText);
            }
        }


        /// <summary>
        /// Only the focus handlers set these visibility flags, through their private setters.
        /// </summary>
        public bool ShowHideSSNPlaceHolder
        {
            get { return _showHideSSNPlaceHolder; }
            private set
            {
                if (_showHideSSNPlaceHolder == value)
                    return;

                _showHideSSNPlaceHolder = value;
                RaisePropertyChanged(() => ShowHideSSNPlaceHolder);
            }
        }

        public bool ShowHideSSNError
        {
            get { return _showHideSSNError; }
            private set
            {
                if (_showHideSSNError == value) return;
                _showHideSSNError = value;
                RaisePropertyChanged(() => ShowHideSSNError);
            }
        }

        public bool ShowHideDOBPlaceHolder
        {
            get { return _showHideDOBPlaceHolder; }
            private set
            {
                if (_showHideDOBPlaceHolder == value) 
                    return;
                _showHideDOBPlaceHolder = value;
                RaisePropertyChanged(() => ShowHideDOBPlaceHolder);
            }
        }

        public bool ShowHideDOBError
        {
            get { return _showHideDOBError; }
            private set
            {
                if (_showHideDOBError == value) 
                    return;

                _showHideDOBError = value;
                RaisePropertyChanged(() => ShowHideDOBError);
            }
        }

        public string Last4DigitsOfSSN
        {
            get { return _last4DigitsOfSSN; }
            set
            {
                if (_last4DigitsOfSSN == value)
                    return;

                _last4DigitsOfSSN = value;
                RaisePropertyChanged(() => Last4DigitsOfSSN);
                // Typing changes only the enabled state of Submit; the error flag is updated on
                // the next focus change.
                SubmitCommand.RaiseCanExecuteChanged();
            }
        }

        public string SSNErrorText
        {
            get { return _ssnErrorText; }
            set
            {
                if (_ssnErrorText == value) return;
                _ssnErrorText = value;
                RaisePropertyChanged(() => SSNErrorText);
            }
        }

        public string SSNPlaceholder
        {
            get { return _ssnPlaceholder; }
            set
            {
                if (_ssnPlaceholder == value) return;
                _ssnPlaceholder = value;
                RaisePropertyChanged(() => SSNPlaceholder);
            }
        }

        public Color DateOfBirthTextColor
        {
            get { return _dateOfBirthTextColor; }
            set
            {
                if (_dateOfBirthTextColor == value) return;
                _dateOfBirthTextColor = value;
                RaisePropertyChanged(() => DateOfBirthTextColor);
            }
        }

        public int SSNMaxLength
        {
            get { return _ssnMaxLength; }
            set
            {
                if (_ssnMaxLength == value) return;
                _ssnMaxLength = value;
                RaisePropertyChanged(() => SSNMaxLength);
            }
        }

        /// <summary>
        /// Closes the modal and cancels the login process
        /// </summary>
        private RelayCommand _cancelCommand;
        public RelayCommand CancelCommand
        {
            get
            {
                // Cancel is disabled while the view model is busy.
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(CancelCommandExecute, _CancelCommandCanExecute));
            }
        }

        private RelayCommand _submitCommand;
        public RelayCommand SubmitCommand
        {
            get
            {
                return _submitCommand ?? (_submitCommand = new RelayCommand(SubmitCommandExecute, SubmitCommandCanExecute));
            }
        }


        /// <summary>
        /// The command parameter must be a string, or the cast throws; a null or empty parameter
        /// does nothing.
        /// </summary>
        private void SSNFocusedUnfocused(object param)
        {
            var val = (string)param;
            if (string.IsNullOrEmpty(val))
                return;
            var value = _strings["SSNPlaceholder"];
            // On "Focus" the placeholder is cleared; on any other value it comes back only if
            // nothing was typed.
            SSNPlaceholder = val == "Focus" ? string.Empty : string.IsNullOrEmpty(Last4DigitsOfSSN) ? value : string.Empty;
            // The floating label shows while focused or while any characters are entered.
            ChangeVisibilityOfSSNPlaceHolder(val == "Focus" ? true :
                                                     string.IsNullOrEmpty(Last4DigitsOfSSN) ? false : Last4DigitsOfSSN.Length > 0 ? true : false);
            // Exactly four characters clear the error and any other count sets it, on focus as
            // well. Example: leaving the field with "12" hides the placeholder, shows the label
            // and shows the error.
            if (!string.IsNullOrEmpty(Last4DigitsOfSSN) && Last4DigitsOfSSN.ToCharArray().Length == 4)
            {
                SSNErrorText = string.Empty;
                ShowHideSSNError = false;
            }
            else
            {
                SSNErrorText = _strings["TwoFASSNErrorText"];
                ShowHideSSNError = true;
            }
            SubmitCommand.RaiseCanExecuteChanged();
        }

        private void ChangeVisibilityOfSSNPlaceHolder(bool valueBool)
        {
            ShowHideSSNPlaceHolder = valueBool;
        }

        private void DateOfBirthUnfocused(object param)
        {
            var val = (string)param;
            if (string.IsNullOrEmpty(val))
                return;
            // Only "UnFocus" validates the date; any other value just re-evaluates Submit.
            if (val == "UnFocus")
            {
                ShowHideDOBPlaceHolder = true;
                DateOfBirthTextColor = (Color)Application.Current.Resources["LoginEntryTextColor"];
                // Age is the year difference minus one, plus one once today's day of the year
                // reaches the birth day of the year. Example: 30 years apart, birth day 200, today
                // day 150 gives 29.
                int Age = ((DateTime.Now.Year - DateOfBirth.Year) - 1) +
                ((DateTime.Now.DayOfYear < DateOfBirth.DayOfYear) ? 0 : 1);
                // A format of "MM/dd/yyyy" uses the culture's date separator, so any '-' is turned
                // back into '/'.
                DateOfBirthText = DateOfBirth.Date.ToString("MM/dd/yyyy").Replace('-', '/');
                // A future date is reported before the minimum age is checked.
                if (DateOfBirth.Date > DateTime.Today)
                {
                    DateOfBirthErrorText = _strings["TwoFADOBCannotBeFutureDateErrorText"];
                    ShowHideDOBError = true;
                }
                else if (Age < Convert.ToInt32(_strings["TwoFADOBMinAge"]))
                {
                    DateOfBirthErrorText = _strings["TwoFADOBMinAgeErrorText"];
                    ShowHideDOBError = true;
                }
                else
                {
                    DateOfBirthErrorText = string.Empty;
                    ShowHideDOBError = false;
                }
            }            
            SubmitCommand.RaiseCanExecuteChanged();
        }

        private bool _CancelCommandCanExecute()
        {
            return !IsBusy;
        }

        private void CancelCommandExecute()
        {
            _modalCompletionSource.TrySetCanceled();
        }

        private bool SubmitCommandCanExecute()
        {
            // Submit needs a date shown in place of the placeholder, no date error, exactly four
            // SSN characters with no SSN error, and no busy state. The empty check comes before
            // Length, so a null SSN never reaches it.
            return DateOfBirthText != _strings["DateOfBirthPlaceholder"] && ShowHideDOBError == false && !string.IsNullOrEmpty(Last4DigitsOfSSN) && ShowHideSSNError == false && !IsBusy && Last4DigitsOfSSN.ToCharArray().Length == 4;
        }

        private async void SubmitCommandExecute()
        {
            try
            {
                var token = SessionProvider.SSOSession.Token;
                // "yyy" prints a four-digit year in full, so the birth date goes out as eight
                // digits: year, month, day.
                var responseObject =
                    await _svcFactory.Account.ConfirmIdentity(
                        new ConfirmIdentityReq { RequestCredentials = new ApiBCredentials { Ssnlast4 = Last4DigitsOfSSN, Birthdate = DateOfBirth.Date.ToString("yyyMMdd").Replace('-', '/') } });
                // On an unsuccessful response the dialog stays open and the notification view
                // model reports the status.
                bool success = responseObject.Success;
                if (success)
                {
                    _modalCompletionSource.TrySetResult(new LoginDialogResult { ModalResult = LoginDialogModalResult.CloseOk, LoginResp = responseObject.LoginResp });
                }
                else
                    await _notify.CheckStatusResponse(responseObject);

            }
            catch (ApiFaultException2 apiFaultEx)
            {
                // The status code is read from the fault's content. A missing code converts to 0
                // and is reported like any code other than 64, leaving the dialog open.
                var statCode = ((apiFaultEx.Content as ApiFaultException2)?.ResponseData?.StatusCode);
                int statusCode = Convert.ToInt32(statCode);
                if (statusCode == 64)
                {
                    // Ends the dialog and lets the caller act on the exceeded attempts.
                    _modalCompletionSource.TrySetResult(new LoginDialogResult { ModalResult = LoginDialogModalResult.VerifyAttemptsExceeded });
                }
                else
                    await _notify.HandleException(apiFaultEx);
            }
            catch (OperationCanceledException) { }
            catch (Exception ex)
            {
                // Unexpected errors are shown to the user and the dialog stays open for another
                // try.
                await _notify.HandleException(ex);
            }
        }

        /// <summary>
        /// Called by the App and used to start the modal UI interactions for the login process
        /// </summary>
        /// <returns>A <see cref="Task"/> which completes after the modal UI interactions have completed, and any necessary
        ///          login conversation has occurred. The result of the completed Task indicates how the login process ended.</returns>
        internal Task<LoginDialogResult> Execute()
        {
            // Repeated calls return the same task, because each instance creates its source only
            // once.
            return _modalCompletionSource.Task;
        }
    }
}
