/*
 * Runs the sign-in web page after login and turns its quatavan redirect into an outcome. A nosso
 * host shows an error and cancels; any other host stores the path as the session key and completes
 * with true. The start URL comes from the "Meltedor.WorkflowUri" issuer value. Execute adds the
 * busy marker and returns the task, and the navigation callbacks remove the marker.
 * _alreadyCompleted lets only the first outcome take effect, whether it comes from a redirect, a
 * failed first load, Close or Cancel.
 */
using PLEE.Model.Account;
using PLEE.ServiceModel.Account;
using PLEE.Services;
using PLEE.ViewModels;
using GalaSoft.MvvmLight.Command;
using System;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Windows.Input;
using Xamarin.Forms;
using System.Collections.Generic;

namespace MELTEDOR.ViewModels
{
    /// <summary>
    /// Sign-in web flow that captures the SSO session key from a quatavan URL into the token data's
    /// IssuerValues under "Meltedor.SsoToken".
    /// </summary>
    public class VmMeltedorPostLoginWorkflow : VmMeltedorWebWorkflowBase, ICancelable
    {
        /// <summary>
        /// Set by whichever path ends the workflow first; after that, redirects, failures, Close
        /// and Cancel do nothing.
        /// </summary>
        private bool _alreadyCompleted;

        private readonly string _tag = "VmMeltedorPostLoginWorkflow";

        private readonly TaskCompletionSource<bool> _modalCompletionSource = new TaskCompletionSource<bool>();
        private readonly LoginTokenData _tokenData;

        public VmMeltedorPostLoginWorkflow( LoginTokenData tokenData) : base( string.Empty, tokenData.IssuerValues["Meltedor.WorkflowUri"] )
        {
            _tokenData = tokenData ?? throw new ArgumentNullException( "tokenData" );

            // Only the issuer keys are logged; their values are masked with ***.
            Logger.Debug( _tag, "LoginTokenData:" );
            Logger.Debug( _tag, "  IssuerValues:" );
            foreach ( KeyValuePair<string, string> kv in tokenData.IssuerValues )
            {
                Logger.Debug( _tag, "    " + kv.Key + "=***" );
            }
        }

        public override void Cleanup()
        {
            base.Cleanup();
        }


        private RelayCommand _closeCommand;
        public ICommand CloseCommand => _closeCommand ?? ( _closeCommand = new RelayCommand( CloseCommandExecute ) );


        private void CloseCommandExecute()
        {
            if ( !_alreadyCompleted )
            {
                _alreadyCompleted = true;
                _modalCompletionSource.TrySetCanceled();
            }
        }
        public override async Task<bool> OnNavigating( WebNavigatingEventArgs args )
        {

            RemoveBusy( "Please wait..." );

            // The session key rides in a quatavan URL, so those are masked like the issuer values.
            Logger.Debug( _tag, "Navigating to " + ( args.Url.StartsWith( "quatavan:", StringComparison.OrdinalIgnoreCase ) ? "quatavan://***" : args.Url ) );

            var uri = new Uri( args.Url );
            if ( uri.Scheme == "quatavan" )
            {
                if ( _alreadyCompleted )
                    return false;

                // The host comparison ignores case, and any host other than nosso is treated as
                // success.
                if ( uri.Host.ToLower() == "nosso" )
                {
                    await Interact.DisplayAlert("Error", "Your login failed due to a technical problem. Please try again later.", "OK");
                    _alreadyCompleted = true;
                    _modalCompletionSource.TrySetCanceled();
                }
                else
                {
                    string sessionKey = uri.PathAndQuery.Substring( 1 );
                    if ( sessionKey.Length > 0 && sessionKey[ sessionKey.Length - 1 ] == '/' )
                        sessionKey = sessionKey.Substring( 0, sessionKey.Length - 1 );

                    _tokenData.IssuerValues["Meltedor.SsoToken"] = sessionKey;
                    _alreadyCompleted = true;
                    _modalCompletionSource.TrySetResult( true );
                }

                // Every quatavan URL is blocked, so the browser never tries to load the custom
                // scheme.
                return false;
            }

            return true;
        }

        public override async void OnNavigated( WebNavigatedEventArgs args )
        {
            Logger.Debug( _tag, $"Navigated: Result={args.Result}, Url={args.Url}" );

            RemoveBusy( "Please wait..." );

            if ( _alreadyCompleted )
                return;

            // Only a failure of the initial URL ends the workflow; failed loads of later pages are
            // ignored.
            if ( args.Result == WebNavigationResult.Failure && args.Url == InitialUri)
            {
                Logger.Error(_tag, "Navigation failed to " + args.Url );
                await Interact.DisplayAlert("Connection Error", "Unable to connect to the service. Please try again later.", "OK");
                _alreadyCompleted = true;
                _modalCompletionSource.TrySetCanceled();
            }
        }

        public void Cancel()
        {
            if ( !_alreadyCompleted )
            {
                _alreadyCompleted = true;
                _modalCompletionSource.TrySetCanceled();
            }
        }

        /// <summary>
        /// Execute starts the busy marker. The returned task completes with true once the session
        /// key has been stored under "Meltedor.SsoToken".
        /// </summary>
        internal Task<bool> Execute()
        {
            AddBusy( "Please wait..." );
            return _modalCompletionSource.Task;
        }
    }
}
