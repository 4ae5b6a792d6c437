/*
 * Shows one web page in a modal and reports how it ended through the task from Execute. The task
 * completes with true when the page navigates to a quatavan URL. It is cancelled when the user
 * closes the page, when Cancel is called, or when the first page fails to load. The main menu
 * awaits that task and then pops the modal.
 */
using PLEE.ViewModels;
using GalaSoft.MvvmLight.Command;
using PLEE.Services;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MELTEDOR.ViewModels
{
    // Used for help, terms and house rules.  
    public class VmMeltedorModalWebWorkflow : VmMeltedorWebWorkflowBase, ICancelable
    {
        private readonly string _tag = "VmMeltedorModalWebWorkflow";

        private readonly TaskCompletionSource<bool> _modalCompletionSource = new TaskCompletionSource<bool>();

        public VmMeltedorModalWebWorkflow( string title, string initialUri ) : base( title, initialUri )
        {
            AddBusy( "Please wait..." );
        }

        private RelayCommand _closeCommand;
        public ICommand CloseCommand => _closeCommand ?? ( _closeCommand = new RelayCommand( CloseCommandExecute ) );

        private void CloseCommandExecute()
        {
            _modalCompletionSource.TrySetCanceled();
        }

        public override async Task<bool> OnNavigating( WebNavigatingEventArgs args )
        {
            // The busy marker is removed on the first navigation attempt, not only when a page
            // finishes loading.
            RemoveBusy( "Please wait..." );

            Logger.Debug( _tag, "Navigating to " + args.Url );

            var uri = new Uri( args.Url );
            // A quatavan URL signals the page is done; it is blocked and the task completes with
            // true.
            if ( uri.Scheme == "quatavan" )
            {
                // Only the first completion path counts; a later one is ignored.
                _modalCompletionSource.TrySetResult( true );
                return false;
            }

            return true;
        }

        public override async void OnNavigated( WebNavigatedEventArgs args)
        {
            Logger.Debug( _tag, $"Navigated: Result={args.Result}, Url={args.Url}" );

            RemoveBusy( "Please wait..." );

            // Only a failure of the initial URL ends the workflow; failed loads of later pages are
            // logged and otherwise ignored.
            if ( args.Result == WebNavigationResult.Failure && args.Url == InitialUri )
            {
                Logger.Error(_tag, "Navigation failed to " + args.Url );
                // The alert is awaited before cancelling, so the caller's await resumes only after
                // the user dismisses it.
                await Interact.DisplayAlert("Connection Error", "Unable to connect to the service. Please try again later.", "OK");
                _modalCompletionSource.TrySetCanceled();
            }
        }

        internal Task<bool> Execute()
        {
            return _modalCompletionSource.Task;
        }

        public void Cancel()
        {
            _modalCompletionSource.TrySetCanceled();
        }
    }
}
