using System.Threading.Tasks;
using Xamarin.Forms;
using System;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE;
using PLEE.Platform;
using PLEE.Services;
using PLEE.ViewModels;
using MELTEDOR.Services;

namespace MELTEDOR.ViewModels.Account
{
    /// <summary>
    /// Account Settings workflow - Displayed when user select account settings.
    /// </summary>
    public class VmMeltedorAcctSettingsWorkflow : VmMeltedorWebWorkflowBase, ICancelable
    {
        readonly string _tag = "VmMeltedorAcctSettingsWorkflow";
        /// <summary>
        /// Completes at most once; later TrySet calls are ignored.
        /// </summary>
        readonly TaskCompletionSource<AcctSettingsWorkflowResult> _modalCompletionSource = new TaskCompletionSource<AcctSettingsWorkflowResult>();
   
        public VmMeltedorAcctSettingsWorkflow(string title, string initialUri)
            : base(title, initialUri)
        {
        }

        public override void Cleanup()
        { 
           base.Cleanup();
        }

    
        private RelayCommand _closeCommand;
        public ICommand CloseCommand
        {
            get { return _closeCommand ?? (_closeCommand =new RelayCommand(CloseCommandExecute)); }
        }
        
        private void CloseCommandExecute()
        {
           _modalCompletionSource.TrySetCanceled();
        }
        
        public override async Task<bool> OnNavigating(WebNavigatingEventArgs args)
        {
            // Any navigation clears the busy indicator that Execute added.
            RemoveBusy("Please wait");
            
            Logger.Debug(_tag, "Navigating to " + args.Url);
            Uri link = new Uri(args.Url);
            
            if (link.Scheme == "quatavan" && link.Host.ToLower() == "logoutconfirmation")
            {
                _modalCompletionSource.TrySetResult(AcctSettingsWorkflowResult.Logout);
                return false;
            }
            return true;
        }

        public override async void OnNavigated(WebNavigatedEventArgs args)
        {
            Logger.Debug(_tag, $"Navigated: Result={args.Result}, Url={args.Url}");
            
            RemoveBusy("Please wait");
            
            // Only a failed load of the initial URL closes the workflow; failures on later pages
            // leave it open.
            if (args.Result == WebNavigationResult.Failure &&
                    args.Url == InitialUri)
            {
                Logger.Error(_tag, "Navigation failed to " + args.Url);
                await Interact.DisplayAlert("Connection Error", "Unable to connect to the service. Please try again later.", "OK");
                _modalCompletionSource.TrySetCanceled();
                
            }
        }

        public void Cancel()
        {
            _modalCompletionSource.TrySetCanceled();

        }
        /// <summary>
        /// The caller awaits this after pushing the modal; it stays pending until one of the
        /// completion paths above runs.
        /// </summary>
        internal Task<AcctSettingsWorkflowResult> Execute()
        {
            AddBusy("Please wait");
            return _modalCompletionSource.Task;
        }
    }

    public enum AcctSettingsWorkflowResult
    {
        None,
        Logout
    }
}
