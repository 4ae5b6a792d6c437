using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Platform;
using PLEE.ServiceModel;
using PLEE.ServiceModel.Account;
using PLEE.Services;

namespace PLEE.ViewModels
{
    /// <summary>
    /// Base of the view models: a stack of busy messages. IsBusy holds while any message is on
    /// it; BusyMessage is the newest.
    /// </summary>
    public abstract class VmStgBase : ViewModelBase
    {
        readonly List<string> _busy = new List<string>();

        public bool IsBusy
        {
            get
            {
                lock (_busy)
                {
                    return _busy.Count > 0;
                }
            }
        }

        public string BusyMessage
        {
            get
            {
                lock (_busy)
                {
                    return _busy.LastOrDefault();
                }
            }
        }

        protected void AddBusy(string message)
        {
            bool wasBusy;
            lock (_busy)
            {
                wasBusy = _busy.Count > 0;
                _busy.Add(message);
            }
            RaisePropertyChanged(nameof(BusyMessage));
            if (!wasBusy)
            {
                OnIsBusyChanged();
            }
        }

        /// <summary>
        /// Removes one occurrence of the message; a message that is not there changes nothing.
        /// </summary>
        protected void RemoveBusy(string message)
        {
            bool nowIdle;
            lock (_busy)
            {
                if (!_busy.Remove(message))
                {
                    return;
                }
                nowIdle = _busy.Count == 0;
            }
            RaisePropertyChanged(nameof(BusyMessage));
            if (nowIdle)
            {
                OnIsBusyChanged();
            }
        }

        /// <summary>
        /// Runs when IsBusy turns on or off; it tells the bindings.
        /// </summary>
        protected virtual void OnIsBusyChanged()
        {
            RaisePropertyChanged(nameof(IsBusy));
        }
    }

    /// <summary>
    /// A view model whose page can be closed from outside (the back button).
    /// </summary>
    public interface ICancelable
    {
        void Cancel();
    }

    /// <summary>
    /// A page that lets go of its view model when it is closed.
    /// </summary>
    public interface IPageLifetime
    {
        void CleanupPage();
    }

    public enum LoginDialogModalResult
    {
        CloseOk,
        PwdExpired,
        TwoFactorAuth,
        MultiFactorAuth,
        Register,
        VerifyAttemptsExceeded,
    }

    /// <summary>
    /// How a login dialog ended, and what the login flow needs to go on.
    /// </summary>
    public class LoginDialogResult
    {
        public LoginDialogModalResult ModalResult { get; set; }
        public LoginResp LoginResp { get; set; }
        public PwdExpiredEventArgs PwdExpiredArgs { get; set; }
        public NewPwdExpiredEventArgs NewPwdExpiredArgs { get; set; }

        /// <summary>
        /// The player's e-mail address, for the multi-factor code.
        /// </summary>
        public string UserName { get; set; }
    }

    /// <summary>
    /// Tells the player of errors.
    /// </summary>
    public class VmNotification
    {
        const string Tag = "VmNotification";

        InteractionService Interact => SimpleIoc.Default.GetInstance<InteractionService>();

        public Task HandleException(Exception ex)
        {
            SimpleIoc.Default.GetInstance<ILogger>().Error(Tag, ex);
            if (ex is ApiFaultException2 fault)
            {
                return Interact.DisplayAlert("Error", fault.ErrorMessage(), "OK");
            }
            return Interact.DisplayAlert("Error", "Something went wrong: " + ex.Message, "OK");
        }

        /// <summary>
        /// Shows why the server did not accept a request it answered.
        /// </summary>
        public Task CheckStatusResponse(ConfirmIdentityResp resp)
        {
            return resp.Success ? Task.CompletedTask : Interact.DisplayAlert("Error", resp.Message, "OK");
        }
    }
}
