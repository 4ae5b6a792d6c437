/*
 * Drives a dialog in which the user types a code that was emailed to them into six boxes.
 * Construction resolves the services, asks the server to email a code and subscribes to app
 * background and foreground messages; the first successful send shows the Init message and starts
 * a once-a-second countdown held in OTPTimeLapseForTwoFA. Resends, suspend and resume share that
 * countdown through the _stopLoop and _timerRunning flags, while MessageFraming turns each State
 * into text, colours, an icon and visibility settings. Execute returns a task that a correct
 * submitted code completes with the login response and that Cancel cancels.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE;
using PLEE.AppServices;
using PLEE.Model;
using PLEE.Platform;
using PLEE.ServiceModel;
using PLEE.ServiceModel.Account;
using PLEE.Services;
using PLEE.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using static Xamarin.Forms.Device;

namespace MELTEDOR.ViewModels
{
    public partial class VmMultiFactorAuth : VmStgBase
    {
        /// <summary>
        /// The constructor fills these from SimpleIoc.Default before it starts the email send,
        /// because the send uses _svcFactory and the framing it triggers uses _strings.
        /// </summary>
        private readonly IPlatform _platform;
        private NavigationService2 _nav;
        private StringService _strings;
        private InteractionService _interact;
        private IApiServiceFactory _svcFactory;
        protected readonly VmNotification _notify;
        protected readonly SettingsService Settings;

        /// <summary>
        /// Selects which text, colours, icon and visibility MessageFraming applies; AccountLocked
        /// and AccountLockedMsg are framed the same way, and Error is set by the countdown, not by
        /// a failed call.
        /// </summary>
        enum State
        {
            Init,
            Error,
            Success,
            NoLongerMyEmail,
            AccountLockedMsg,
            AccountLocked,
            TooManyAttempts,
            SomethingWentWrong,
        }

        /// <summary>
        /// Each bindable property here raises PropertyChanged only when the new value differs, so
        /// framing the same state again causes no extra view updates.
        /// </summary>
        public Color MessageColor
        {
            get { return _messageColor; }
            set
            {
                if (_messageColor != value)
                {
                    _messageColor = value;
                    RaisePropertyChanged(nameof(MessageColor));
                }
            }
        }
        public Color MessageBgColor
        {
            get { return _messageBgColor; }
            set
            {
                if (_messageBgColor != value)
                {
                    _messageBgColor = value;
                    RaisePropertyChanged(nameof(MessageBgColor));
                }
            }
        }


        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged(nameof(Message));
                }
            }
        }

        public ImageSource MessageIcon
        {
            get { return _messageIcon; }
            set
            {
                if (_messageIcon != value)
                {
                    _messageIcon = value;
                    RaisePropertyChanged(nameof(MessageIcon));
                }
            }
        }

        /// <summary>
        /// There is one box per part of the code, and every change re-evaluates SubmitCommand,
        /// which needs all six boxes to be non-empty.
        /// </summary>
        public string Value1
        {
            get
            {
                return _value1;
            }
            set
            {
                if (_value1 != value)
                {
                    _value1 = value;
                    this.RaisePropertyChanged(nameof(Value1));
                    SubmitCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string Value2
        {
            get
            {
                return _value2;
            }
            set
            {
                if (_value2 != value)
                {
                    _value2 = value;
                    this.RaisePropertyChanged(nameof(Value2));
                    SubmitCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string Value3
        {
            get
            {
                return _value3;
            }
            set
            {
                if (_value3 != value)
                {
                    _value3 = value;
                    this.RaisePropertyChanged(nameof(Value3));
                    SubmitCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string Value4
        {
            get
            {
                return _value4;
            }
            set
            {
                if (_value4 != value)
                {
                    _value4 = value;
                    this.RaisePropertyChanged(nameof(Value4));
                    SubmitCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string Value5
        {
            get
            {
                return _value5;
            }
            set
            {
                if (_value5 != value)
                {
                    _value5 = value;
                    this.RaisePropertyChanged(nameof(Value5));
                    SubmitCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string Value6
        {
            get
            {
                return _value6;
            }
            set
            {
                if (_value6 != value)
                {
                    _value6 = value;
                    this.RaisePropertyChanged(nameof(Value6));
                    SubmitCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string Minutes
        {
            get { return _minutes; }
            set
            {
                if (_minutes != value)
                {
                    _minutes = value;
                    RaisePropertyChanged(nameof(Minutes));
                }
            }
        }

        /// <summary>
        /// The countdown sets this on each tick to the seconds left followed by " s", so 42 left
        /// shows as "42 s".
        /// </summary>
        public string Seconds
        {
            get { return _seconds; }
            set
            {
                if (_seconds != value)
                {
                    _seconds = value;
                    RaisePropertyChanged(nameof(Seconds));
                }
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }

        /// <summary>
        /// The countdown sets this to red below 15 seconds left and to black otherwise; resume also
        /// sets it to red when the time away used up all the seconds.
        /// </summary>
        public Color TimerTextColor
        {
            get { return _timerTextColor; }
            set
            {
                if (_timerTextColor != value)
                {
                    _timerTextColor = value;
                    RaisePropertyChanged(nameof(TimerTextColor));
                }
            }
        }

        public bool IsVisibleTimer
        {
            get { return _isVisibleTimer; }
            set
            {
                if (_isVisibleTimer != value)
                {
                    _isVisibleTimer = value;
                    RaisePropertyChanged(nameof(IsVisibleTimer));
                }
            }
        }

        public bool IsVisibleMessage
        {
            get { return _isVisibleMessage; }
            set
            {
                if (_isVisibleMessage != value)
                {
                    _isVisibleMessage = value;
                    RaisePropertyChanged(nameof(IsVisibleMessage));
                }
            }
        }

        /// <summary>
        /// The lock, too-many-attempts, refused-send and help framings hide these buttons, and
        /// OnAppResume reads this flag to decide whether the countdown should come back.
        /// </summary>
        public bool IsVisisbleSubmitCancelButtons
        {
            get { return _isVisisbleSubmitCancelButtons; }
            set
            {
                if (_isVisisbleSubmitCancelButtons != value)
                {
                    _isVisisbleSubmitCancelButtons = value;
                    RaisePropertyChanged(nameof(IsVisisbleSubmitCancelButtons));
                }
            }
        }

        /// <summary>
        /// This holds the seconds left on the countdown: each tick subtracts one, a successful
        /// resend resets it to TimeLapseForTwoFA, and resume subtracts the time spent in the
        /// background.
        /// </summary>
        public double OTPTimeLapseForTwoFA
        {
            get { return _OTPTimeLapseForTwoFA; }
            set
            {
                if (_OTPTimeLapseForTwoFA != value)
                {
                    _OTPTimeLapseForTwoFA = value;
                    RaisePropertyChanged(nameof(OTPTimeLapseForTwoFA));
                }
            }
        }

        /// <summary>
        /// These read the settings store on every access, so they reflect whatever value it holds
        /// at that moment.
        /// </summary>
        public int TimeLapseForTwoFA => Convert.ToInt32(Settings.ConfigStore["MobileService.App.MultiFactorAuth.OTPTimeLapse"]);
        public int TwoFARequestAttemptsLimit => Convert.ToInt32(Settings.ConfigStore["MobileService.App.MultiFactorAuth.MaxRequestOTPAttempts"]);
        /// <summary>
        /// The count starts at 1 and rises with each allowed resend. With a limit of 3, presses at
        /// counts 1, 2 and 3 resend, and the fourth press shows TooManyAttempts.
        /// </summary>
        private int TwoFARequestAttemptsLimitCount = 1;
        public int MultiFactorUnLockAccountMinutes => Convert.ToInt32(Settings.ConfigStore["MobileService.App.MultiFactorAuth.LoginOTPUnLockMinutes"]);
        public string MultiFactorAccountLockedMsg => Settings.ConfigStore["MobileService.App.MultiFactorAuth.OTPAccountLockedMsg"].ToString();

        public RelayCommand CancelCommand
        {
            get
            {
                return _cancelCommand
                       ?? (_cancelCommand = new RelayCommand(CancelCommandExecute, CancelCommandCanExecute));
            }
        }

        public RelayCommand SubmitCommand
        {
            get
            {
                return _submitCommand
                       ?? (_submitCommand = new RelayCommand(SubmitCommandExecute, SubmitCommandCanExecute));
            }
        }

        public RelayCommand RequestOTPCommand
        {
            get
            {
                return _requestOTPCommand
                       ?? (_requestOTPCommand = new RelayCommand(RequestOTPCommandExecute, RequestOTPCommandCanExecute));
            }
        }

        public RelayCommand NoLongerEmailAddressCommand
        {
            get
            {
                return _noLongerEmailAddressCommand
                       ?? (_noLongerEmailAddressCommand = new RelayCommand(NoLongerEmailAddressCommandExecute, NoLongerEmailAddressCommandCanExecute));
            }
        }

        public RelayCommand ContactUsCommand
        {
            get
            {
                return _contactUsCommand
                       ?? (_contactUsCommand = new RelayCommand(ContactUsCommandExecute, ContactUsCommandCanExecute));
            }
        }

        /// <summary>
        /// Completed with the login when the code is right; cancellation throws
        /// TaskCanceledException to the awaiter of Execute.
        /// </summary>
        private readonly TaskCompletionSource<LoginDialogResult> _modalCompletionSource = new TaskCompletionSource<LoginDialogResult>();

        /// <summary>
        /// The countdown value is set before the send so that the Init framing starts its timer
        /// from the full span. SendEmailToUser is async void, so the constructor returns before the
        /// email call ends and the subscriptions are made while the call is still under way.
        /// </summary>
        public VmMultiFactorAuth(string emailid)
        {
            _platform =  SimpleIoc.Default.GetInstance<IPlatform>();
            _nav = SimpleIoc.Default.GetInstance<NavigationService2>();
            _strings = SimpleIoc.Default.GetInstance<StringService>();
            _interact = SimpleIoc.Default.GetInstance<InteractionService>();
            _svcFactory = SimpleIoc.Default.GetInstance<IApiServiceFactory>();
            _notify = SimpleIoc.Default.GetInstance<VmNotification>();
            Settings = SimpleIoc.Default.GetInstance<SettingsService>();
            OTPTimeLapseForTwoFA = TimeLapseForTwoFA;
            UserEmail = emailid;
            SendEmailToUser(emailid);
            // These stay active until cancel or a successful submit unsubscribes them.
            Messaging.Subscribe<bool>(this, MessageType.AppWentToBackground, OnAppSuspend);
            Messaging.Subscribe<int>(this, MessageType.AppWentToForeground, OnAppResume);
        }
        private string UserEmail;
        private string MaskedEmailAddress;
        private Color _messageColor;
        private Color _messageBgColor = Color.FromHex("#F0F2FE");
        private string _message;
        private ImageSource _messageIcon;
        private string _value1;
        private string _value2;
        private string _value3;
        private string _value4;
        private string _value5;
        private string _value6;
        private string _minutes;
        private string _seconds;
        private string _title = "Multi - Factor Authentication";
        private Color _timerTextColor;
        private bool _isVisibleTimer;
        private bool _isVisibleMessage = true;
        private bool _isVisisbleSubmitCancelButtons = true;
        private double _OTPTimeLapseForTwoFA;

        private RelayCommand _cancelCommand;
        private RelayCommand _submitCommand;
        private RelayCommand _requestOTPCommand;
        private RelayCommand _noLongerEmailAddressCommand;
        private RelayCommand _contactUsCommand;

        /// <summary>
        /// Cancel is offered only while no busy operation, such as a code check or an open contact
        /// page, is in progress.
        /// </summary>
        private bool CancelCommandCanExecute()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Unsubscribe before cancelling so background and foreground events no longer restart the
        /// timer. A second cancel is ignored, because the completion source is already done.
        /// </summary>
        private void CancelCommandExecute()
        {
            Messaging.Unsubscribe<bool>(this, MessageType.AppWentToBackground);
            Messaging.Unsubscribe<int>(this, MessageType.AppWentToForeground);
            _modalCompletionSource.TrySetCanceled();
        }

        /// <summary>
        /// All six boxes must hold text and nothing may be busy; SubmitCommandExecute raises
        /// CanExecuteChanged in its finally block so the button is re-evaluated after the call.
        /// </summary>
        private bool SubmitCommandCanExecute()
        {
            return !string.IsNullOrEmpty(Value1) &&
                   !string.IsNullOrEmpty(Value2) &&
                   !string.IsNullOrEmpty(Value3) &&
                   !string.IsNullOrEmpty(Value4) &&
                   !string.IsNullOrEmpty(Value5) &&
                   !string.IsNullOrEmpty(Value6) &&
                   !IsBusy;
        }

        /// <summary>
        /// The chained assignment goes through every property setter, so each box empties in the
        /// view and SubmitCommand is re-evaluated after each one, ending disabled.
        /// </summary>
        private void ClearValues()
        {
            Value1 = Value2 = Value3 = Value4 = Value5 = Value6 = string.Empty;
        }

        /// <summary>
        /// The server checks the code typed: a right one ends the dialog with the player logged
        /// in, a wrong one is told and the boxes are emptied for another try.
        /// </summary>
        private async void SubmitCommandExecute()
        {
            // A single constant keeps the AddBusy and RemoveBusy messages identical, so the busy
            // entry added here is the one removed in finally.
            const string busyMessage = "Verifying code...";
            AddBusy(busyMessage);
            try
            {
                // The boxes are joined in order Value1 to Value6; boxes holding 1, 2, 3, 4, 5 and
                // 6 send "123456".
                var resp = await _svcFactory.CreateMobilePlayerService().VerifyLoginOTP(UserEmail, Value1 + Value2 + Value3 + Value4 + Value5 + Value6);
                // Stopping the countdown and unsubscribing before completing the task means no
                // tick or resume handler changes this view model after the result is delivered.
                _stopLoop = true;
                Messaging.Unsubscribe<bool>(this, MessageType.AppWentToBackground);
                Messaging.Unsubscribe<int>(this, MessageType.AppWentToForeground);
                _modalCompletionSource.TrySetResult(new LoginDialogResult { ModalResult = LoginDialogModalResult.CloseOk, LoginResp = resp });
            }
            catch (ApiFaultException2 ex)
            {
                // A fault from the server empties the boxes for a new try while the dialog stays
                // open and the countdown keeps running.
                ClearValues();
                await _interact.DisplayAlert("Multi-factor authentication failed", ex.ErrorMessage(), "OK");
            }
            catch (Exception ex)
            {
                // Any other failure goes to the notification handler, and the typed boxes are left
                // as they were.
                await _notify.HandleException(ex);
            }
            finally
            {
                RemoveBusy(busyMessage);
                SubmitCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Each press stops the current countdown first; SendEmailToUser then clears _stopLoop and
        /// starts or resets the timer only if the send succeeds.
        /// </summary>
        private void RequestOTPCommandExecute()
        {
            if (TwoFARequestAttemptsLimitCount <= TwoFARequestAttemptsLimit)
            {
                _stopLoop = true;
                TwoFARequestAttemptsLimitCount = TwoFARequestAttemptsLimitCount + 1;
                // This flag makes SendEmailToUser show the Success framing instead of Init after
                // the send.
                IsResendingOTP = true;
                SendEmailToUser(UserEmail);
            }
            else
            {
                // Past the limit, no email is sent, the countdown stops and the TooManyAttempts
                // framing hides Submit and Cancel.
                IsResendingOTP = false;
                _stopLoop = true;
                MessageFraming(State.TooManyAttempts);
            }
        }

        private bool RequestOTPCommandCanExecute()
        {
            return true;
        }

        private bool ContactUsCommandCanExecute()
        {
            return true;
        }

        /// <summary>
        /// The contact page is pushed as a modal and awaited; PopModal runs in the inner finally
        /// whether the page completes or is cancelled, and the TaskCanceledException from a
        /// cancelled page is ignored. IsBusy stays true for the whole time the page is open.
        /// </summary>
        private async void ContactUsCommandExecute()
        {
            AddBusy("Navigating");
            try
            {
                var vmWorkflow = new VmMeltedorMainWebDetailWorkflow("Contact Us", _strings["MultiFactorAuth.ContactUsUrl"].ToString());
                await _nav.PushModal(ViewKey.Contact, vmWorkflow);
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
            }
            finally
            {
                RemoveBusy("Navigating");
            }
        }

        /// <summary>
        /// Besides allowing the command, this hides the keyboard through the IKeyboardHelper
        /// dependency service each time it is called.
        /// </summary>
        private bool NoLongerEmailAddressCommandCanExecute()
        {
            DependencyService.Get<IKeyboardHelper>().HideKeyboard();
            return true;
        }

        /// <summary>
        /// Stops the countdown and switches to the Help framing, which hides Submit and Cancel.
        /// </summary>
        private void NoLongerEmailAddressCommandExecute()
        {
            _stopLoop = true;
            MessageFraming(State.NoLongerMyEmail);
        }


        /// <summary>
        /// Callers cannot await this async void method, so every outcome is reported through
        /// MessageFraming or an alert rather than returned.
        /// </summary>
        private async void SendEmailToUser(string emailid)
        {
            try
            {
                var userEmailStatus = await _svcFactory.CreateMobilePlayerService().SendLoginOTPToEmail(emailid);
                if (userEmailStatus)
                {
                    // The masked address is stored only after a successful send, and the Init,
                    // Error and Success messages append it.
                    MaskedEmailAddress = EmailMasker.MaskEmail(emailid);
                    // On the first send, the Init framing starts the countdown itself, and the
                    // return skips the resend handling below.
                    if (!IsResendingOTP)
                    {
                        MessageFraming(State.Init);
                        return;
                    }
                    // If the old timer is still running when this runs, it keeps going from the
                    // reset value. A new timer starts when the old one has run down to zero or has
                    // already stopped on _stopLoop.
                    _stopLoop = false;
                    if (OTPTimeLapseForTwoFA <= 0 || !_timerRunning)
                    {
                        OTPTimeLapseForTwoFA = TimeLapseForTwoFA;
                        ShowingTimer();
                    }
                    else
                    {
                        OTPTimeLapseForTwoFA = TimeLapseForTwoFA;
                    }
                    MessageFraming(State.Success);
                }
                else
                {
                    // When the server answers false, the countdown stops and SomethingWentWrong
                    // hides the buttons.
                    _stopLoop = true;
                    MessageFraming(State.SomethingWentWrong);
                }
            }
            catch (ApiFaultException2 ex) when ((ex.Reason == ApiFaultReason.LoginOtpLocked || ex.Reason == ApiFaultReason.AccountLocked))
            {
                // Only the two lock reasons end here with the lock message; other API faults fall
                // through to the general catch below.
                _stopLoop = true;
                MessageFraming(State.AccountLockedMsg);
            }
            catch (Exception ex)
            {
                // Any other failure shows an alert with the exception message and leaves the
                // current framing and countdown as they are.
                await _interact.DisplayAlert("Multi-factor authentication failed", ex.Message, "OK");
            }

        }

        /// <summary>
        /// Sets the display properties for one state. A property that a branch does not set keeps
        /// its earlier value; for example, MessageBgColor stays at its alert colour after any red
        /// state. Only the Init branch starts a countdown.
        /// </summary>
        private void MessageFraming(State state)
        {
            Title = "Multi-Factor Authentication";
            if (state == State.Init)
            {
                MessageColor = Color.FromHex("#5071F1");
                Message = _strings["MultiFactorAuth.NewDeviceText"].ToString() + " " + MaskedEmailAddress;
                MessageIcon = ImageSource.FromFile("infocolor.png");
                IsVisibleMessage = true;
                IsVisibleTimer = true;
                ShowingTimer();
            }
            else if (state == State.Error)
            {
                MessageColor = Color.FromHex("#5071F1");
                // The countdown reaches this branch on every tick once fewer than 150 seconds
                // remain; it hides the message and leaves the timer visible.
                Message = " to " + MaskedEmailAddress;
                IsVisibleMessage = false;
                MessageIcon = ImageSource.FromFile("infocolor.png");
            }
            else if (state == State.Success)
            {
                IsVisibleMessage = true;
                IsVisibleTimer = true;
                MessageColor = Color.FromHex("#68B22C");
                Message = _strings["MultiFactorAuth.SuccessText"].ToString() + " " + MaskedEmailAddress;
                MessageIcon = ImageSource.FromFile("circlecheck.png");
            }
            else if (state == State.NoLongerMyEmail)
            {
                Title = "Help";
                MessageColor = Color.FromHex("#5071F1");
                IsVisibleMessage = true;
                IsVisisbleSubmitCancelButtons = false;
                Message = _strings["MultiFactorAuth.NoLongerMyEmail"].ToString();
                MessageIcon = ImageSource.FromFile("infocolor.png");
            }
            else if (state == State.AccountLocked || state == State.AccountLockedMsg || state == State.TooManyAttempts)
            {
                MessageColor = Color.FromHex("#EC2524");
                MessageBgColor = Color.FromHex("#FDEFEE");
                IsVisibleMessage = true;
                IsVisisbleSubmitCancelButtons = false;
                MessageIcon = ImageSource.FromFile("circle_alert.png");
                if (state == State.TooManyAttempts)
                {
                    Message = _strings["MultiFactorAuth.TooManyAttempts"].ToString();
                }
                else
                {
                    // The configured text is used as a format string, and the unlock minutes fill
                    // its index-0 placeholder.
                    Message = string.Format(MultiFactorAccountLockedMsg, MultiFactorUnLockAccountMinutes);
                }
            }
            else if (state == State.SomethingWentWrong)
            {
                MessageColor = Color.FromHex("#EC2524");
                MessageBgColor = Color.FromHex("#FDEFEE");
                IsVisibleMessage = true;
                IsVisisbleSubmitCancelButtons = false;
                MessageIcon = ImageSource.FromFile("circle_alert.png");
                Message = _strings["MultiFactorAuth.SomethingWentWrong"].ToString();
            }
        }

        /// <summary>
        /// This stays false until the first allowed resend and is cleared only when the resend
        /// limit is exceeded.
        /// </summary>
        private bool IsResendingOTP;

        /// <summary>
        /// The timer reads this on each tick. Submit, resend, help, lock, a refused send and
        /// suspend set it; a successful resend and resume clear it.
        /// </summary>
        private bool _stopLoop;
        private bool _timerRunning;
        /// <summary>
        /// Ticks once a second until _stopLoop is set or the count reaches zero. Returning false
        /// from the callback ends that timer, and _timerRunning tells whether one still ticks.
        /// </summary>
        private void ShowingTimer()
        {
            // The flag is set before the timer is scheduled, so a resend or resume that arrives
            // before the first tick does not start a second timer.
            _timerRunning = true;
            StartTimer(new TimeSpan(0, 0, 1), () =>
            {
                // Returning false ends this timer and records that none is running.
                if (_stopLoop)
                    return _timerRunning = false;

                // Display changes are posted to the main thread, while the count itself is changed
                // in the timer callback.
                BeginInvokeOnMainThread(() =>
                {
                    Seconds = Convert.ToString(OTPTimeLapseForTwoFA) + " s";
                    if (OTPTimeLapseForTwoFA < 150)
                    {
                        MessageFraming(State.Error);
                    }
                    if (OTPTimeLapseForTwoFA < 15)
                    {
                        TimerTextColor = Color.Red;
                    }
                    else
                    {
                        TimerTextColor = Color.Black;
                    }
                });
                OTPTimeLapseForTwoFA--;
                // Starting from 3, the third tick brings the count to 0, returns false and clears
                // _timerRunning.
                return _timerRunning = OTPTimeLapseForTwoFA > 0;
            });
        }

        /// <summary>
        /// The seconds spent in the background are subtracted from the seconds left. For example,
        /// 120 left and 45 away gives 75; 120 and 130 gives 0, red text and no timer.
        /// </summary>
        private void OnAppResume(object sender, int secondsInBackground)
        {
            // A countdown stopped for a lock, too many attempts, a refused send or a lost address
            // stays stopped.
            if (!IsVisisbleSubmitCancelButtons)
                return;
            var duration = Convert.ToInt32(OTPTimeLapseForTwoFA - secondsInBackground);
            if (duration <= 0)
            {
                OTPTimeLapseForTwoFA = 0;
                TimerTextColor = Color.Red;
            }
            else
            {
                OTPTimeLapseForTwoFA = duration;
            }
            // The flag is cleared even when no new timer starts, so a timer that has not yet
            // ticked since suspend keeps running from the recalculated count.
            _stopLoop = false;
            // If the app comes back within a second, the old timer never saw the stop flag and
            // still counts down, so this check keeps a second timer from starting.
            if (OTPTimeLapseForTwoFA > 0 && !_timerRunning)
                ShowingTimer();
        }

        /// <summary>
        /// Going to the background stops the countdown on its next tick, and OnAppResume
        /// recalculates it and restarts it if that tick has come.
        /// </summary>
        private void OnAppSuspend(object sender, bool wentToBackground)
        {
            // The bool payload is not used; the message arriving is enough to stop the countdown.
            _stopLoop = true;
        }

        /// <summary>
        /// Resolves with the login, or when the dialog is cancelled; awaiting a cancelled task throws
        /// TaskCanceledException.
        /// </summary>
        internal Task<LoginDialogResult> Execute()
        {
            // Every call returns the same task, so each awaiter sees the same login result or
            // cancellation.
            return _modalCompletionSource.Task;
        }
    }
}
