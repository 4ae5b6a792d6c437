/*
 * Shows a toast with the session length 30 minutes after each login and then after each further 30
 * minutes, pausing while the app is suspended. The constructor subscribes to login, suspend,
 * post-resume-valid and logout messages, and a three-value state records which phase applies. Run
 * loops on a cancellable Task.Delay until the due time, sends a notification and repeats. Suspend
 * and logout cancel the shared token source to end the loop, which then clears the source.
 * OnLoggedIn starts nothing while a source still exists.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Platform;
using PLEE.Services;
using PLEE.ServiceModel.Account;
using Xamarin.Forms;

namespace MELTEDOR.Services
{
    /// <summary>
    /// Notifies the user of the session duration after each successful login,
    /// and every half-hour afterwards.
    /// </summary>
    public class SessionDurationNotifier
    {
        const string Tag = "SessionDurationNotifier";
        /// <summary>
        /// Delay between notifications, and also the delay from login to the first one.
        /// </summary>
        const int FrequencyMinutes = 30;

        enum State
        {
            LoggedOut,
            LoggedIn,
            Suspended
        }

        readonly ILogger _logger;

        State _state;
        CancellationTokenSource _cancelTokenSource;
        /// <summary>
        /// Both times are null while logged out; Run and SendNotification read .Value and so need
        /// them set.
        /// </summary>
        DateTime? _currentSessionStarted;
        DateTime? _nextNotificationDue;

        public SessionDurationNotifier()
        {
            _logger = SimpleIoc.Default.GetInstance<ILogger>();
            _state = State.LoggedOut;

            Messaging.Subscribe<LoginResp>(this, MessageType.LoggedIn, OnLoggedIn);
            Messaging.Subscribe(this, MessageType.AppSuspended, OnAppSuspended);
            Messaging.Subscribe(this, MessageType.PostResumeSessionValid, OnPostResumeSessionValid);
            Messaging.Subscribe(this, MessageType.LoggedOut, OnLoggedOut);
        }

        async void OnLoggedIn(object sender, LoginResp args)
        {
            _logger.Debug(Tag, "OnLoggedIn");

            // A live source means an earlier loop has not yet cleared it, and this login then
            // starts no timer.
            if (_cancelTokenSource != null)
            {
                _logger.Warn(Tag, "OnLoggedIn called, but cancelTokenSource is non-null. This shouldn't happen.");
                return;
            }

            _state = State.LoggedIn;
            _currentSessionStarted = DateTime.Now;
            // Example: a login at 9:00 makes the first notification due at 9:30.
            _nextNotificationDue = _currentSessionStarted.Value.AddMinutes(FrequencyMinutes);
            Run();
        }

        async void Run()
        {
            bool canceled = false;
            do
            {
                // Each pass makes a fresh source and stores it in the shared field so suspend and
                // logout can cancel the pending delay; the using block disposes it when the pass
                // ends.
                using (_cancelTokenSource = new CancellationTokenSource())
                {
                    try
                    {
                        // The wait is recomputed on each pass because SendNotification moves the
                        // due time forward.
                        TimeSpan delay = _nextNotificationDue.Value - DateTime.Now;
                        _logger.Debug(Tag, $"Delaying for {delay}");
                        await Task.Delay(delay, _cancelTokenSource.Token);
                        SendNotification();
                    }
                    catch (TaskCanceledException)
                    {
                        // Cancellation is the only way out of the loop.
                        canceled = true;
                    }
                }
            }
            while (!canceled);

            // Clearing the field lets a later OnLoggedIn start a new loop.
            _cancelTokenSource = null;
        }

        void SendNotification()
        {
            // Whole hours, days included, so a session of 25 hours shows as 25 hours.
            TimeSpan duration = DateTime.Now - _currentSessionStarted.Value;
            // Example: 1 day, 1 hour and 5 minutes gives TotalHours 25.08, so "25", and "%m" gives
            // the minutes part "5", producing "25 hours, 5 minutes".
            string hours = ((int)duration.TotalHours).ToString();
            string minutes = duration.ToString(@"%m");

            string durationText = string.Empty;
            // Under an hour only minutes are shown, e.g. "1 minute" or "0 minutes"; from one hour
            // up, a zero minute part is left out.
            if (hours == "0")
            {
                durationText = (minutes == "1") ? minutes + " minute" : minutes + " minutes";
            }
            else
            {
                durationText = (hours == "1") ? hours + " hour" : hours + " hours";
                if (minutes != "0")
                {
                    durationText = durationText + ", " + ((minutes == "1") ? minutes + " minute" : minutes + " minutes");
                }
            }

            // The iOS message also states the current time.
            string message = Device.RuntimePlatform == Device.iOS
                    ? "As of " + DateTime.Now.ToShortTimeString() + ", you have been logged in for " + durationText + "."
                    : "You have been logged in for " + durationText + ".";

            _logger.Debug(Tag, message);
            SimpleIoc.Default.GetInstance<InteractionService>().Toast("Session Duration", message);

            // The next due time counts from now, not from the previous due time.
            _nextNotificationDue = DateTime.Now.AddMinutes(FrequencyMinutes);
        }

        void OnAppSuspended(object sender)
        {
            _logger.Debug(Tag, nameof(OnAppSuspended));

            // If not logged in, do nothing.
            if (_state != State.LoggedIn)
                return;

            // Cancelling ends Run's loop; the due time is kept so a resume can catch up with a
            // missed notification.
            _cancelTokenSource?.Cancel();
            _state = State.Suspended;
        }

        void OnPostResumeSessionValid(object sender)
        {
            _logger.Debug(Tag, nameof(OnPostResumeSessionValid));

            // If we weren't suspended, do nothing
            if (_state != State.Suspended)
                return;

            _state = State.LoggedIn;

            if (!_nextNotificationDue.HasValue)
            {
                // Start the notification delay from now.
                _nextNotificationDue = DateTime.Now.AddMinutes(FrequencyMinutes);
            }

            // If the notification due date/time has passed, then we have to send a notification.
            // This will also reset _nextNotificationDue.
            if (_nextNotificationDue.Value <= DateTime.Now)
                SendNotification();

            // Restarts the loop, which waits for the kept or newly set due time.
            Run();
        }

        void OnLoggedOut(object sender)
        {
            _logger.Debug(Tag, "OnLoggedOut");

            _cancelTokenSource?.Cancel(); // Dispose is called in Run()
            _state = State.LoggedOut;
            // Clearing both times marks that no session is active.
            _currentSessionStarted = null;
            _nextNotificationDue = null;
        }
    }
}
