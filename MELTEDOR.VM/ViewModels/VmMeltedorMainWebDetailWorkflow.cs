/*
 * Shows a titled web page in a workflow that ends only by cancellation. Execute raises
 * NavigateRequested with the start URL and returns a task that Close or Cancel cancel; nothing
 * here sets a result. The busy marker added in the constructor is removed when a navigation
 * finishes, and every URL is allowed to load.
 */
using PLEE.ViewModels;
using GalaSoft.MvvmLight.Command;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MELTEDOR.ViewModels
{
    public class VmMeltedorMainWebDetailWorkflow : VmMeltedorWebWorkflowBase, ICancelable
    { 
        RelayCommand _closeCommand;

        readonly TaskCompletionSource<bool> _modalCompletionSource = new TaskCompletionSource<bool>();

        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new RelayCommand(CloseCommandExecute));

        public event EventHandler<string> NavigateRequested;

        string url = string.Empty;



        public VmMeltedorMainWebDetailWorkflow(string title ,string initialUri):base(title, initialUri) 
        {
            AddBusy("Please wait...");
            this.url = initialUri;
        }

        void CloseCommandExecute()
        {
            // Close and Cancel may both run; the first one cancels and the other is ignored.
            _modalCompletionSource.TrySetCanceled();
        }

        internal Task<bool> Execute()
        {
            NavigateRequested?.Invoke(this, this.url);
            return _modalCompletionSource.Task;
        }


        public override async void OnNavigated(WebNavigatedEventArgs args)
        {
            base.RemoveBusy("Please wait...");
        }

        public override async Task<bool> OnNavigating(WebNavigatingEventArgs args)
        {
            // new Uri throws UriFormatException for a URL it cannot parse. Otherwise the result is
            // unused and navigation is always allowed.
            var uri = new Uri(args.Url);

            return true;
        }

        public void Cancel()
        {
            _modalCompletionSource.TrySetCanceled();
        }
    }
}
