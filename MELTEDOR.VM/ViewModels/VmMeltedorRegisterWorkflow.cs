using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.Platform;
using PLEE.ServiceModel.Account;
using PLEE.Services;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using PLEE.ViewModels;
using Xamarin.Forms;

namespace MELTEDOR.ViewModels
{
    /// <summary>
    /// Hosts the registration web page and watches for navigations to the quatavan scheme, which
    /// carry the sign-up result back to the app.
    /// </summary>
    public class VmMeltedorRegisterWorkflow : VmMeltedorWebWorkflowBase, ICancelable
    {
        private readonly LoginTokenData _tokenData;
        private readonly string _tag = "VmMeltedorPostLoginWorkflow";

        /// <summary>
        /// This source completes only once: whichever of close, cancel, a nosso address, a token
        /// address or an initial load failure comes first decides the outcome, and the later ones
        /// are ignored.
        /// </summary>
        private readonly TaskCompletionSource<bool> _modalCompletionSource = new TaskCompletionSource<bool>();

        public VmMeltedorRegisterWorkflow(string title, string initialUri, LoginTokenData tokenData)
            : base(title, initialUri)
        {
            _tokenData = tokenData ?? throw new ArgumentNullException(nameof(tokenData));
        }

        public override void Cleanup()
        {
            base.Cleanup();
        }

        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new RelayCommand(CloseCommandExecute));
        private RelayCommand _closeCommand;

        private void CloseCommandExecute()
        {
            _modalCompletionSource.TrySetCanceled();
        }

        /// <summary>
        /// A quatavan address ends the workflow and returns false; every other address returns true.
        /// Pages on other schemes are not examined.
        /// </summary>
        public override async Task<bool> OnNavigating(WebNavigatingEventArgs args)
        {
            RemoveBusy("Please wait");

            // A quatavan URL carries the user name and SSO token, so it is masked.
            Logger.Debug(_tag, "Navigating to " + (args.Url.StartsWith("quatavan:", StringComparison.OrdinalIgnoreCase) ? "quatavan://***" : args.Url));
            var uri = new Uri(args.Url);
            if (uri.Scheme == "quatavan")
            {
                // The host is compared case-insensitively, so NOSSO and nosso both cancel.
                if (uri.Host.ToLower() == "nosso")
                {
                    _modalCompletionSource.TrySetCanceled();
                }
                else
                {
                    var username = uri.Host;
                    var ssoToken = uri.PathAndQuery.Substring(1);
                    // Only one trailing slash is removed.
                    if (ssoToken.Length > 0 && ssoToken[ssoToken.Length - 1] == '/')
                        ssoToken = ssoToken.Substring(0, ssoToken.Length - 1);

                    // Existing issuer values are kept, and only these two keys are added or
                    // overwritten.
                    if (_tokenData.IssuerValues == null)
                        _tokenData.IssuerValues = new System.Collections.Generic.Dictionary<string, string>();

                    _tokenData.IssuerValues["Meltedor.UserName"] = username;
                    _tokenData.IssuerValues["Meltedor.SsoToken"] = ssoToken;

                    _modalCompletionSource.TrySetResult(true);
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        public override async void OnNavigated(WebNavigatedEventArgs args)
        {
            // https://developer.xamarin.com/api/property/Xamarin.Forms.WebNavigatedEventArgs.Result/
            // there is a possibility of the call of this method even for non succesfull navigation
            Logger.Debug(_tag, $"Navigated: Result={args.Result}, Url={args.Url}");

            RemoveBusy("Please wait");

            if (args.Result == WebNavigationResult.Failure)
            {
                // Failures on later pages are ignored; only a failed load of the first page ends
                // the workflow.
                if (args.Url == InitialUri)
                {
                    Logger.Error(_tag, "Navigation failed to " + args.Url);
                    await Interact.DisplayAlert("Connection Error", "Unable to connect to the service. Please try again later.", "OK");
                    _modalCompletionSource.TrySetCanceled();
                }
            }
        }

        public void Cancel()
        {
            _modalCompletionSource.TrySetCanceled();
        }

        /// <summary>
        /// The busy entry added here is removed by the first navigation event. The task ends as
        /// true, or as cancelled, which throws TaskCanceledException to whoever awaits it.
        /// </summary>
        internal Task<bool> Execute()
        {
            AddBusy("Please wait");
            return _modalCompletionSource.Task;
        }


    }
}
