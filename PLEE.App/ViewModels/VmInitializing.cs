/*
 * Connects the app to the mobile services and lets the player pick a services environment.
 * VmInitializing.Execute can first repoint ApiServiceFactory.ServiceBaseAddress, then in a loop
 * starts a session, fills the settings' config store and loads the string store into
 * StringService. An unavailable-services fault asks the player to retry or close; any other
 * failure goes to the notification view model and ends the attempt. VMDynamicEnvironment reads its
 * list from that same config store, so it has entries only after Execute has filled it, and its
 * Save and Cancel commands complete the one task its caller awaits through Execute.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using PLEE.AppServices;
using PLEE.Model;
using PLEE.Platform;
using PLEE.ServiceModel;
using PLEE.Services;

namespace PLEE.ViewModels
{
    /// <summary>
    /// A mobile services environment the app can use.
    /// </summary>
    public class Environment
    {
        public string Name { get; set; }
        public string ServiceBaseAddress { get; set; }
    }

    /// <summary>
    /// Connects the app to the mobile services: a server session, the config store and the
    /// string store. When they can't be reached the player is asked to retry or close the app.
    /// </summary>
    public class VmInitializing : VmStgBase
    {
        const string Tag = "VmInitializing";
        const string BusyText = "Connecting...";
        readonly VmNotification _notify;

        public VmInitializing(VmNotification notify)
        {
            _notify = notify;
        }

        /// <summary>
        /// True once the app is connected (to env, when one is given); false when the player
        /// chose to close the app.
        /// </summary>
        public async Task<bool> Execute(Environment env)
        {
            // With no environment, the factory keeps whatever base address it already holds.
            if (env != null)
            {
                ApiServiceFactory.ServiceBaseAddress = env.ServiceBaseAddress;
            }
            var factory = SimpleIoc.Default.GetInstance<IApiServiceFactory>();
            var interact = SimpleIoc.Default.GetInstance<InteractionService>();
            // Each pass redoes all three steps from a new session, and only a Retry answer leads
            // to another pass.
            while (true)
            {
                AddBusy(BusyText);
                try
                {
                    // The order matters: the session starts first, then the config store, then the
                    // strings, and Load creates its own mobile app service through the same
                    // factory.
                    MobileAppService app = factory.CreateMobileAppService();
                    await app.StartSession();
                    SimpleIoc.Default.GetInstance<SettingsService>().ConfigStore.Fill(await app.GetConfigStore());
                    await SimpleIoc.Default.GetInstance<StringService>().Load(factory);
                    return true;
                }
                catch (ApiFaultException2 ex) when (ex.Reason == ApiFaultReason.ServicesNotAvailable || ex.Reason == ApiFaultReason.NetworkUnavailable)
                {
                    SimpleIoc.Default.GetInstance<ILogger>().Error(Tag, ex);
                    // True means Retry. With no current page, InteractionService answers false, so
                    // Execute returns false without showing anything.
                    if (!await interact.DisplayAlert("Services Unavailable", "The services can't be reached. " + ex.ErrorMessage(), "Retry", "Close"))
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // This also catches faults with any other reason, so they end Execute with
                    // false as well.
                    await _notify.HandleException(ex);
                    return false;
                }
                finally
                {
                    // This runs before a retry as well as on return, so the busy text added at the
                    // top of each pass is removed once per pass.
                    RemoveBusy(BusyText);
                }
            }
        }
    }

    public enum EnvironmentDialogModalResult
    {
        SaveEnvironment,
    }

    public class EnvironmentDialogResult
    {
        public EnvironmentDialogModalResult ModalResult { get; set; }
        public Environment EnvironmentResp { get; set; }
    }

    /// <summary>
    /// Picks the mobile services environment among those the config store lists.
    /// </summary>
    public class VMDynamicEnvironment : VmStgBase
    {
        /// <summary>
        /// It completes only once, and later Save or Cancel calls are ignored because the Try
        /// methods are used.
        /// </summary>
        readonly TaskCompletionSource<EnvironmentDialogResult> _modalCompletionSource = new TaskCompletionSource<EnvironmentDialogResult>();
        Environment _selectedEnvironment;

        public VMDynamicEnvironment(IApiServiceFactory svcFactory)
        {
            // A missing or null key gives an empty list. A JToken value is converted with
            // ToObject.
            Environments = SimpleIoc.Default.GetInstance<SettingsService>().ConfigStore.GetValue("MobileService.App.Environments", new List<Environment>());
            // Save is enabled only while an environment is selected, and the result carries that
            // environment.
            SaveCommand = new RelayCommand(() => _modalCompletionSource.TrySetResult(new EnvironmentDialogResult { ModalResult = EnvironmentDialogModalResult.SaveEnvironment, EnvironmentResp = SelectedEnvironment }), () => SelectedEnvironment != null);
            // Cancelling the task makes an await of Execute throw a TaskCanceledException instead
            // of returning a result.
            CancelCommand = new RelayCommand(() => _modalCompletionSource.TrySetCanceled());
        }

        public List<Environment> Environments { get; }

        public Environment SelectedEnvironment
        {
            get => _selectedEnvironment;
            set
            {
                Set(ref _selectedEnvironment, value);
                // Selecting or clearing an environment re-evaluates whether Save can run.
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        public RelayCommand SaveCommand { get; }
        public RelayCommand CancelCommand { get; }

        public Task<EnvironmentDialogResult> Execute() => _modalCompletionSource.Task;
    }
}
