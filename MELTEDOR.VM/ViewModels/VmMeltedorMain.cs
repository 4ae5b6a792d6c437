namespace MELTEDOR.ViewModels
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using GalaSoft.MvvmLight.Command;
	using GalaSoft.MvvmLight.Ioc;
	using PLEE.Model;
	using PLEE.Model.Account;
	using PLEE.AppServices;
	using PLEE.Controls;
	using PLEE.Geoloc;
	using PLEE.Platform;
	using PLEE.Services;
	using PLEE.ServiceModel;
	using PLEE.ServiceModel.Account;
	using PLEE.ViewModels;
	using Xamarin.Forms;
    using PLEE.AppsFlyer;

	/// <summary>
	/// MELTEDOR main page view model.
	/// </summary>
	public class VmMeltedorMain : VmMain, IVmRgFooter
	{
		/// <summary>
		/// String tag for logging.
		/// </summary>
		private const string Tag = "VmMeltedorMain";

		/// <summary>
		/// Initial uri navigated to.
		/// </summary>
		private string _initialUri;

        /// <summary>
        /// Plat form service.
        /// </summary>
        private readonly IPlatform _platform;

        /// <summary>
        /// Beacon service.
        /// </summary>
        private readonly IBeaconService _beaconService;

        /// <summary>
        /// Used to store reference to api service factory instance
        /// </summary>
        private IApiServiceFactory _svcFactory;
        /// <summary>
        /// Used to store reference to GeoComplyService instance
        /// </summary>
        private readonly IGeoComplyService _geoComplyService;
        /// <summary>
        /// Used to store status of LocationSettings cancel
        /// </summary>
        public bool _isLocationRequestCanceled = false;

        /// <summary>
        /// Backing field for LocationValidationPrecedence.
        /// </summary>
        private string _locationValidationPrecedence;

        /// <summary>
        /// Backing field for EnableDynamicEnvironment.
        /// </summary>
        private bool _enableDynamicEnvironment;

        /// <summary>
        /// Indicates whether the login type is e-mail.
        /// </summary>
        public bool isEmail;

        private RelayCommand _rgCommand;

        private RelayCommand _dgeCommand;

        private RelayCommand<MeltedorNavigateEventArgs> _meltedorNavigateCommand;

        private bool _showHidePlaceholderImage;

        private RelayCommand<object> _openDynamicEnvironment;

        /// <summary>
        /// Login type value.
        /// </summary>
        public string LoginTypeValue = string.Empty;

        /// <summary>
        /// Keypad type value.
        /// </summary>
        public string KeypadTypeValue = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="VmMeltedorMain"/> class.
        /// </summary>
        public VmMeltedorMain()
		{
            _svcFactory = SimpleIoc.Default.GetInstance<IApiServiceFactory>();
            _platform = SimpleIoc.Default.GetInstance<IPlatform>();
            _beaconService = SimpleIoc.Default.GetInstance<IBeaconService>();
            _geoComplyService = SimpleIoc.Default.GetInstance<IGeoComplyService>();
            // Unsubscribed in Cleanup; without that, the service keeps this view model alive and
            // calls into it after it is gone.
            _geoComplyService.PlayerValidLocationChanged += GeoComplyService_PlayerValidLocationChanged;
            Messaging.Subscribe(this, MessageType.LoggedOut, OnLoggedOut);
            Messaging.Subscribe<GetBalanceResp>(this, MessageType.BalanceUpdated, OnBalanceUpdated);
            Messaging.Subscribe(this, MessageType.DepositSucess, OnDepositSuccess);

            // Any stored login type from an earlier run is removed; AfterInit stores it again.
            if (Application.Current.Properties.ContainsKey("DynamicOption"))
                Application.Current.Properties.Remove("DynamicOption");
            RemoveResetPin();
            IsDefaultBetEnabled = false;
            ShowHidePlaceholderImage = true;
		}
        /// <summary>
        /// Event method executed when GeoCompleService PlayerValidLocationChanged event occured
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void GeoComplyService_PlayerValidLocationChanged(object sender, EventArgs e)
        {
            _isLocationRequestCanceled = true;
        }
        /// <summary>
        /// When user is trying to register or storing it in App property
        /// </summary>
        /// <param name="value">Login type value.</param>
        private void DynamicValueStore(string value)
        {
            // A null or empty login type is stored as AccountNumber. The save is not awaited, so it
            // can still be running when this returns.
            Application.Current.Properties["DynamicOption"] = string.IsNullOrEmpty(value) ? LoginType.AccountNumber.ToString() : value;
            Application.Current.SavePropertiesAsync();
        }

        /// <summary>
        /// When a view request the ViewModel that it should navigate to a specified Uri
        /// </summary>
        public event EventHandler<string> NavigateRequested;

        /// <summary>
        /// Occurs when user logs in.
        /// </summary>
        public event EventHandler LoggedIn;

        /// <summary>
        /// Occurs when user logs out.
        /// </summary>
        public event EventHandler<MeltedorLogoutEventArgs> LoggedOut;

        /// <summary>
        /// Occurs when user login not found - Register.
        /// </summary>
        public event EventHandler<string> RegisterClicked;

        /// <summary>
        /// Occurs when user jalteRia id not found.
        /// </summary>
        public event EventHandler FindJalteRiaClicked;

        /// <summary>
        /// Occurs when the balance is updated or a deposit succeeded.
        /// </summary>
        public event EventHandler WithDrawalSuccess;

        /// <summary>
        /// Gets a value indicating whether menu item is enabled.
        /// </summary>
        public bool IsMenuEnabled
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets the mobile services base Url.
		/// </summary>
		public string ServiceBaseAddress
		{
			get
			{
				return ApiServiceFactory.ServiceBaseAddress;
			}
		}

		/// <summary>
		/// Gets the inventory service Url.
		/// </summary>
		public string InventoryServiceUrl
		{
			get
			{
				return (string)Settings.ConfigStore["MobileService.App.InventoryServiceUrl"];
			}
		}

		/// <summary>
		/// Gets the content service Url.
		/// </summary>
		public string ContentServiceUrl
		{
			get
			{
				return Settings.ConfigStore.GetValue("MobileService.App.ContentServiceUrl", string.Empty);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating how IsWithinMarket is initially set.
		/// </summary>
		public string LocationValidationPrecedence
		{
			get
			{
				return _locationValidationPrecedence;
			}

			set
			{
				_locationValidationPrecedence = value;
				RaisePropertyChanged(nameof(LocationValidationPrecedence));
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the dynamic environment popup is enabled or disabled.
		/// </summary>
		public bool EnableDynamicEnvironment
		{
			get
			{
				return _enableDynamicEnvironment;
			}

			set
			{
				_enableDynamicEnvironment = value;
				RaisePropertyChanged(nameof(EnableDynamicEnvironment));
			}
		}

		/// <summary>
		/// Gets a value indicating whether contests are enabled.
		/// </summary>
		public bool EnableContests
		{
			get
			{
				return Settings.ConfigStore.GetValue("MobileService.App.EnableContests", true);
			}
		}

        /// <summary>
        /// Gets a value indicating whether IsBeaconEnabled or not
        /// </summary>
        public bool IsBeaconEnabled
        {
            get
            {
                return Settings.ConfigStore.GetValue("MobileService.App.IsBeaconEnabled", false);
            }
        }

        /// <summary>
        /// Gets register command.
        /// </summary>
        public RelayCommand RgCommand
		{
			get
			{
				return _rgCommand ?? (_rgCommand = new RelayCommand(RgCommandExecute, RgCommandCanExecute));
			}
		}

		/// <summary>
		/// Gets a value indicating whether IsPinEnable or not
		/// </summary>
		/// <returns>The pin enable</returns>
		public bool GettingPasswordKeypadParam()
		{
			return Settings.ConfigStore.GetValue("MobileService.App.Password.IsNumeric", true);
		}

		/// <summary>
		/// Gets a value indicating whether IsPasswordRuleEnable or not
		/// </summary>
		/// <returns>The pin enable</returns>
		public bool GettingPassworRules()
		{
			return Settings.ConfigStore.GetValue("MobileService.App.EnablePasswordRules", false);
		}
        private bool RgCommandCanExecute()
		{
			return !IsBusy;
		}

		/// <summary>
		/// async void: exceptions other than cancel reach the synchronization context. The modal is
		/// always popped, even when the workflow fails.
		/// </summary>
		private async void RgCommandExecute()
		{
			AddBusy("Navigating");
			try
			{
				var vmWorkflow = new VmMeltedorModalWebWorkflow(Strings["RgPageTitle"], Strings["RgUrl"]);

				await Nav.PushModal(ViewKey.MeltedorModalWeb, vmWorkflow);
				try
				{
					await vmWorkflow.Execute();
				}
				finally
				{
					// Popped in finally so a failed or cancelled workflow does not leave the modal
					// on the stack.
					Nav.PopModal();
				}
			}
			catch (TaskCanceledException)
			{
				// Ignore user cancel, occurs when user clicks outside dialog.
			}
			finally
			{
				RemoveBusy("Navigating");
			}
		}

		/// <summary>
		/// Gets dynamic gaming environment command.
		/// </summary>
		public RelayCommand DgeCommand
		{
			get
			{
				return _dgeCommand ?? (_dgeCommand = new RelayCommand(DgeCommandExecute, DgeCommandCanExecute));
			}
		}

		private bool DgeCommandCanExecute()
		{
			return !IsBusy;
		}

		private void DgeCommandExecute()
		{
			Device.OpenUri(new Uri(Strings["DgeUrl"]));
		}

		/// <summary>
		/// Gets URL navigation Meltedor command.
		/// </summary>
		public RelayCommand<MeltedorNavigateEventArgs> MeltedorNavigateCommand
		{
			get
			{
				// The second argument is false, so the command does not keep only a weak reference
				// to the handler. Busy state is checked inside Execute, not through CanExecute,
				// because no CanExecute delegate is passed.
				return _meltedorNavigateCommand ?? (_meltedorNavigateCommand = new RelayCommand<MeltedorNavigateEventArgs>(MeltedorNavigateCommandExecute, false));
			}
		}

		private bool MeltedorNavigateCommandCanExecute(MeltedorNavigateEventArgs url)
		{
			return !IsBusy;
		}

		private void MeltedorNavigateCommandExecute(MeltedorNavigateEventArgs url)
		{
			if (!MeltedorNavigateCommandCanExecute(url))
			{
				return;
			}
			// Links that are null or empty are ignored; any other URL that is not absolute makes
			// the Uri constructor throw.
			if (string.IsNullOrEmpty(url.Url))
			{
				return;
			}
			Device.OpenUri(new Uri(url.Url));
		}

		/// <summary>
		/// Gets a value indicating whether placeholder image is shown.
		/// </summary>
		public bool ShowHidePlaceholderImage
		{
			get
			{
				return _showHidePlaceholderImage;
			}

			private set
			{
				if (_showHidePlaceholderImage == value)
				{
					return;
				}
				_showHidePlaceholderImage = value;
				RaisePropertyChanged(nameof(ShowHidePlaceholderImage));
			}
		}

		/// <summary>
		/// Handle the WebView Navigating Event
		/// </summary>
		/// <param name="args">navigating args</param>
		/// <returns>true if handled</returns>
		public async Task<bool> OnNavigating(WebNavigatingEventArgs args)
		{
			RemoveBusy("Please wait...");
			Logger.Debug(Tag, "Navigating to " + args.Url);
			// Constructing the Uri makes a malformed navigation URL throw here; the value itself
			// is not used.
			var uri = new Uri(args.Url);

			ShowHidePlaceholderImage = false;
			return await Task.FromResult(true);
		}

		/// <summary>
		/// Handle WebNavigated event.
		/// </summary>
		/// <param name="args">navigating event args</param>
		public void OnNavigated(WebNavigatedEventArgs args)
		{
			Logger.Debug(Tag, string.Format("Navigated: Result={0}, Url={1}", args.Result, args.Url));
			RemoveBusy("Please wait...");

			// Only a failure of the landing page is logged; failures of other pages are not.
			if (args.Result == WebNavigationResult.Failure && args.Url == _initialUri)
			{
				Logger.Error(Tag, "Navigation failed to " + args.Url);
			}
			ShowHidePlaceholderImage = false;
		}

        /// <summary>
        /// Handle OnBeforeWebSellBet.
        /// </summary>
        /// <returns>The OnBeforeWebSellBet</returns>
        public async Task<PositionOnFileRequiredResponse> OnBeforeWebSellBet()
        {
            if (this.IsBeaconEnabled)
            {
                // Checks whether the device location service is enabled.
                if (!_platform.IsLocationServiceEnabled())
                {
                    // Show warning message for device location provider is not turned on.
                    await Interact.DisplayAlert(
                    Application.Current.Resources["GeoLocation.NoProviderAvailable"] as string,
                    Application.Current.Resources["GeoLocation.NoProviderAvailableDescription"] as string,
                    "OK");

                    return new PositionOnFileRequiredResponse(false, PositionOnFileRequiredResult.BeaconFailed);
                }
                else if (!await _platform.CheckLocationPermission())
                {
                    await Interact.DisplayAlert(
                        Application.Current.Resources["GeoLocation.NoPermission"] as string,
                        Application.Current.Resources["GeoLocation.NoPermissionDescription"] as string,
                        "OK");

                    return new PositionOnFileRequiredResponse(false, PositionOnFileRequiredResult.BeaconFailed);
                }
                else
                {

                    RequestBeaconResp beaconResult = await _beaconService.FindBeacons();
                    if (beaconResult == null)
                    {
                        return new PositionOnFileRequiredResponse(false, PositionOnFileRequiredResult.BeaconFailed);
                    }
                    if (!beaconResult.Success)
                    {
                        // Error code 0 shows the scanner's own message under the Bluetooth error
                        // title. Codes other than 0 and 608 fail silently.
                        if (beaconResult.ErrorCode == 0)
                        {
                            await Interact.DisplayAlert(
                            Application.Current.Resources["GeoComply.BluetoothError"] as string,
                            beaconResult.ErrorMessage,
                            "OK");
                        }
                        else if (beaconResult.ErrorCode == 608)
                        {
                            MobileAppService serviceClient = _svcFactory.CreateMobileAppService();
                            GeoComplyLicenseReq geoComplyReq = new GeoComplyLicenseReq
                            {
                                License = _beaconService.licenseString
                            };
                            LicenseResponse licenseResponse = await serviceClient.ValidateGeoComplyLicense(geoComplyReq);
                            // The refreshed license is stored on the beacon service, so later
                            // scans use it too, not just the retry below.
                            _beaconService.licenseString = licenseResponse.License;
                            RequestBeaconResp beaconSecondResult = await _beaconService.FindBeacons();
                            if (beaconSecondResult == null)
                            {
                                return new PositionOnFileRequiredResponse(false, PositionOnFileRequiredResult.BeaconFailed);
                            }
                            if (beaconSecondResult.Success)
                            {
                                return new PositionOnFileRequiredResponse(true, PositionOnFileRequiredResult.BeaconSucceeded, null, null, null, beaconSecondResult.Data);
                            }
                            else if (beaconSecondResult.ErrorCode == 0)
                            {
                                await Interact.DisplayAlert(
                                Application.Current.Resources["GeoComply.BluetoothError"] as string,
                                beaconSecondResult.ErrorMessage,
                                "OK");
                            }
                            else
                            {
                                await Interact.DisplayAlert(
                                Application.Current.Resources["GeoComply.Error"] as string,
                                Application.Current.Resources["GeoComply.ErrorDescription"] as string,
                                "OK");
                            }
                        }
                        // Reached by every failed scan that did not return above: code 0, code 608
                        // whose retry failed, and any other code (which shows no alert).
                        return new PositionOnFileRequiredResponse(false, PositionOnFileRequiredResult.BeaconFailed);
                    }
                    else
                    {
                        return new PositionOnFileRequiredResponse(true, PositionOnFileRequiredResult.BeaconSucceeded, null, null, null, beaconResult.Data);
                    }
                }
            }
            else
            {
                // Used when beacons are off: location goes through the platform permission check,
                // then the geolocation service.
                try
                {
                    // Busy state is changed through the main thread because this method may
                    // continue off it after an await. RemoveBusyIndicator does the same for the
                    // removal.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        AddBusy("Acquiring location...");
                    });

                    if (await PLEE.Platform.Helpers.CheckLocationServicePermissionsAndShowAlert())
                    {
                        // Cleared before each check so that an earlier PlayerValidLocationChanged
                        // does not count as a cancel for this bet.
                        _isLocationRequestCanceled = false;
                        // If Player is previously in Valid Location, so no need to check location
                        if (_geoComplyService.IsPlayerInValidLocation)
                        {
                            if (_isLocationRequestCanceled)
                            {
                                return new PositionOnFileRequiredResponse(false, PositionOnFileRequiredResult.CanceledByUser);
                            }
                            else
                            {
                                return new PositionOnFileRequiredResponse(true, PositionOnFileRequiredResult.OnlineSucceeded);
                            }
                        }
                        else if (await _geoComplyService.FetchLocationForBetPlacement())
                        {
                            return new PositionOnFileRequiredResponse(true, PositionOnFileRequiredResult.OnlineSucceeded);
                        }
                        else if (_isLocationRequestCanceled)
                        {
                            return new PositionOnFileRequiredResponse(false, PositionOnFileRequiredResult.CanceledByUser);
                        }

                    }
                    return new PositionOnFileRequiredResponse(false, PositionOnFileRequiredResult.Failed);

                }
                catch (Exception ex)
                {
                    Logger.Error(Tag, ex);

                    // RemoveBusyIndicator runs here and again in finally. The first call hides the
                    // indicator before the alert is awaited; the second one is a repeat removal of
                    // the same key.
                    RemoveBusyIndicator();

                    await Interact.DisplayAlert(
                        Application.Current.Resources["GeoLocation.LocationTimeOut"] as string,
                        Application.Current.Resources["GeoLocation.TurnOffWifiRadioDescription"] as string,
                        "OK");

                    return new PositionOnFileRequiredResponse(false, PositionOnFileRequiredResult.Offline, ex);
                }
                finally
                {
                    RemoveBusyIndicator();
                }
            }
        }

        /// <summary>
        /// Remove busy indicator
        /// </summary>
        private void RemoveBusyIndicator()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                RemoveBusy("Acquiring location...");
            });
        }

        /// <summary>
        /// Check Location Permission
        /// </summary>
        /// <returns>Task</returns>
        public async Task<bool> CheckLocationPermission()
        {
            if (await _platform.CheckLocationPermission())
            {
                return true;
            }

            return false;
        }
 
		/// <summary>
		/// The commands depend on IsBusy, so bound controls are told to check again whenever busy
		/// state changes. MeltedorNavigateCommand has no CanExecute delegate, so raising it does
		/// not disable anything.
		/// </summary>
		protected override void OnIsBusyChanged()
		{
			base.OnIsBusyChanged();

			RgCommand.RaiseCanExecuteChanged();
			DgeCommand.RaiseCanExecuteChanged();
			MeltedorNavigateCommand.RaiseCanExecuteChanged();
		}

		protected override async Task<LoginTokenData> DoRegister()
		{
            // Registration is handed to the page through the event, and null is returned because
            // no login token comes out of this step.
            RegisterClicked?.Invoke(this, "JalteRiaREGISTER");
            return null;
		}
        protected override void FindJalteRia()
        {
            FindJalteRiaClicked?.Invoke(this, new EventArgs());
        }
        protected override void RegisterWithOutJalteRia()
        {
            RegisterClicked?.Invoke(this, "REGISTER");
        }
        protected override async void DoPwdExpired(PwdExpiredEventArgs args)
		{
			AddBusy("Password expired");
			try
			{
				// Settings are stored before the dialog, so the expired-password flow can use
				// them.
				await StoreSettings(args);

                var vmPwdExpired = new VmMELTEDORPwdExpired(args.Password);
                await Nav.PushModal(ViewKey.PwdExpired, vmPwdExpired);
                LoginDialogResult result;
                try
				{
                    result = await vmPwdExpired.Execute();
                }
                finally
				{
					Nav.PopModal();
				}

				AfterLoginResult(result);
			}
			catch (OperationCanceledException)
			{
				// Ignore user cancel, occurs when user clicks outside dialog.
			}
			finally
			{
				RemoveBusy("Password expired");
			}
		}

		protected override async void AfterInit()
		{
			// The landing URL carries the session id, so a session cookie is required before
			// anything is shown. Without it this throws, and because the method is async void the
			// exception is not caught by a caller.
			var sessionCookie = SvcFactory.GetCookies()["ASP.NET_SessionId"];

			if (sessionCookie == null)
			{
				throw new ArgumentNullException("Session cookie not found");
			}

			isEmail = Settings.LoginType == PLEE.Model.Account.LoginType.Email;
			LoginTypeValue = Settings.LoginType.ToString();
			KeypadTypeValue = Settings.ConfigStore.GetValue("MobileService.App.Login.KeyPad", "Numeric".ToLower());
			DynamicLoginKeypadvalue = KeypadTypeValue;
			// Stores the login type for registration. An empty value is stored as AccountNumber.
			DynamicValueStore(LoginTypeValue);

			// Navigate to initial uri.
			_initialUri = string.Format(Strings["LandingUrl"], sessionCookie.Value);
			// Navigation, placeholder and busy state are set up here and taken down by
			// OnNavigating/OnNavigated, which remove the same "Please wait..." key and hide the
			// placeholder.
			NavigateRequested?.Invoke(this, _initialUri);
			ShowHidePlaceholderImage = true;
			AddBusy("Please wait...");

            var appTrackInfoProvider = DependencyService.Resolve<IApplicationTrackingService>(DependencyFetchTarget.GlobalInstance);

            AppEvent.Instance.EventType = EVENTS.APP_INITIALIZATION.ToString();
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("Fcmtocken") && !string.IsNullOrEmpty(Xamarin.Forms.Application.Current.Properties["Fcmtocken"].ToString()))
            {
                AppEvent.Instance.FCMId = Xamarin.Forms.Application.Current.Properties["Fcmtocken"].ToString();
            }

            appTrackInfoProvider.registerAppEvent();
            // The device country/state is requested only when a push token exists and no country
            // is known yet, so it is fetched at most once per run once it is known.
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("Fcmtocken") && !string.IsNullOrEmpty(Xamarin.Forms.Application.Current.Properties["Fcmtocken"].ToString()) && string.IsNullOrEmpty(AppEvent.Instance.Country))
            {
                IMoreDeviceInfo deviceInfo = DependencyService.Resolve<IMoreDeviceInfo>(DependencyFetchTarget.GlobalInstance);
                deviceInfo.GetDeviceCountryState();
            }
        }
        /// <summary>
        /// Event to be executed after a successful login.
        /// </summary>
        protected override async void AfterLogin()
        {
            base.AfterLogin();
            LoggedIn?.Invoke(this, EventArgs.Empty);
            // Same session-cookie rule as AfterInit. A re-login gets a new landing URL built from
            // the current session id.
            var sessionCookie = SvcFactory.GetCookies()["ASP.NET_SessionId"];
            if (sessionCookie == null)
            {
                throw new ArgumentNullException("Session cookie not found");
            }
            // Navigate to initial uri.
            _initialUri = string.Format(Strings["LandingUrl"], sessionCookie.Value);

            NavigateRequested?.Invoke(this, _initialUri);
            ShowHidePlaceholderImage = true;
            AddBusy("Please wait...");
        }
        private void OnLoggedOut(object obj)
		{
		}

		protected override void AfterLogout(string MeltedorEventName)
		{
			// Only a plain "logout" clears the cookies and runs AfterInit again, which gets a
			// fresh session and reloads the landing page. The password and registration logouts
			// just raise the event. Comparison ignores case; a null name throws.
			if (MeltedorEventName.ToLower().Equals("logout"))
			{
				LoggedOut?.Invoke(this, new MeltedorLogoutEventArgs("LOGOUTCALLBACK"));
				// Cookies are cleared before AfterInit so it reads the new session cookie, not the
				// old one.
				DependencyService.Get<PLEE.Services.IClearCookies>().ClearAllCookies();
				AfterInit();
			}
			else if (MeltedorEventName.ToLower().Equals("passwordlogout"))
			{
				LoggedOut?.Invoke(this, new MeltedorLogoutEventArgs("PASSWORDLOGOUTCALLBACK"));
			}
			else if (MeltedorEventName.ToLower().Equals("registrationlogout"))
			{
				LoggedOut?.Invoke(this, new MeltedorLogoutEventArgs("REGISTRATIONLOGOUTCALLBACK"));
			}
		}
		private void OnBalanceUpdated(object sender, GetBalanceResp args)
		{
			WithDrawalSuccess?.Invoke(this, new EventArgs());
		}
		private void OnDepositSuccess(object sender)
		{
			WithDrawalSuccess?.Invoke(this, new EventArgs());
		}

        public void NavigateDepositOrWithDrawalMenu(bool iSDeposit)
		{
			if (iSDeposit)
			{
				Nav.NavigateDepositMenu();
			}
			else
			{
				Nav.NavigateWithdrawalMenu();
			}
		}

        public void NavigateContestPage()
        {
            Nav.NavigateContestMenu();
        }

        public void OpenRateMyApp()
        {
            PLEE.Services.Messaging.Send(this, PLEE.Services.MessageType.SendRateMyAppOpen);
        }

        public string SendDefaultBetAmount()
        {
            // The default bet is returned only when a per-account key exists; the key is the
            // upper-cased last used account number plus ".UserDefaultsBets". Otherwise an empty
            // string is returned.
            if (Application.Current.Properties.ContainsKey(Settings.LastUsedAccountNumber.ToUpper() + ".UserDefaultsBets"))
            {
                return Settings.UserDefaultBets;
            }
            return string.Empty;
        }
        /// <summary>
        /// Logs in automatically with the given credentials.
        /// </summary>
        public async Task DoAutoLogin(string username, string password)
		{
			string busyMessage = "Logging in...";
			AddBusy(busyMessage);

			try
			{
				bool tryAgain;

				// The loop only repeats when the services were unreachable and the user picked
				// another environment. Every other outcome, success or failure, runs once.
				do
				{
					tryAgain = false;

					try
					{
                        LoginResp resp = await SvcFactory.CreateMobilePlayerService().Login(
							new LoginArgs
							{
                                UserName = username,
                                Password = password,
                                DeviceId = AppEvent.Instance.DeviceId       
							});
                        //AF Call to track KYC Localy
                        if (resp.KycStatus == PLEE.Model.Account.KycStatus.Sucessful)
                        {
                            var eventTrackingService = DependencyService.Get<IEventTrackerService>();
                            if (eventTrackingService != null)
                            {
                                string useracct = resp.Player.AcctNum;
                                int customerId = resp.Player.Id;
                                eventTrackingService.KYCSucces(useracct, customerId.ToString());
                            }
                        }
                        PostAutoLogin(new LoginDialogResult
							{
								ModalResult = LoginDialogModalResult.CloseOk,
                                LoginResp = resp,
							});
					}
					catch (ApiFaultException2 ex) when (ex.Reason == ApiFaultReason.PwdExpired)
					{
						// An expired password is passed to PostAutoLogin with the credentials and
						// the rule from the fault, so the expired-password flow can follow. It is
						// not shown as an error.
						PostAutoLogin(new LoginDialogResult
						{
							ModalResult = LoginDialogModalResult.PwdExpired,
							PwdExpiredArgs = new PwdExpiredEventArgs(username,
								password, ex.Properties["Rule"] as PlayerPasswordRule),
						});
					}
					catch (ApiFaultException2 ex) when (ex.Reason == ApiFaultReason.ServicesNotAvailable)
					{
						// Unable to contact platform or no valid environments configuered.

						if (await new VmInitializing(_notify).Execute(null))
						{
							// Try using a different environment.
							tryAgain = true;
						}
						else
						{
							// App will be closed.
							Platform.CloseApp();
						}
					}
					catch (ApiFaultException2 ex) when (ex.Reason == ApiFaultReason.TokenAuthenticationNotSupported)
					{
						await Interact.DisplayAlert("Login Failed", "Token authentication not supported.", "OK");
					}
					catch (ApiFaultException2 ex)
					{
						await Interact.DisplayAlert("Login Failed", ex.ErrorMessage(), "OK");
					}
					catch (TaskCanceledException)
					{
						// Ignore user cancel, occurs when user clicks outside dialog.
					}
					catch (Exception ex)
					{
						await _notify.HandleException(ex);
					}
				} while (tryAgain);
			}
			finally
			{
				RemoveBusy(busyMessage);
			}
		}

		/// <summary>
		/// Dynamic environment RelayCommand
		/// </summary>
		public RelayCommand<object> OpenDynamicEnvironment
		{
			get
			{
				return _openDynamicEnvironment ?? (_openDynamicEnvironment = new RelayCommand<object>(async (param) =>
				{
					AddBusy("Navigating");
					try
					{
						var vmDynamicEnvironment = new VMDynamicEnvironment(_svcFactory);

						await Nav.PushModal(ViewKey.VMDynamicEnv, vmDynamicEnvironment);
						EnvironmentDialogResult result;
						try
						{
							result = await vmDynamicEnvironment.Execute();
						}
						finally
						{
							Nav.PopModal();
						}

						await AfterDynamicEnvironment(result);
					}
					catch (TaskCanceledException)
					{
						// Ignore user cancel, occurs when user clicks outside dialog.
					}
					finally
					{
						RemoveBusy("Navigating");
					}
				}, true));
			}
		}

		/// <summary>
		/// After Dynamic Environment
		/// </summary>
		/// <param name="result">result</param>
		/// <returns>Task</returns>
		private async Task AfterDynamicEnvironment(EnvironmentDialogResult result)
		{
			if (result.ModalResult == EnvironmentDialogModalResult.SaveEnvironment)
			{
				// When saving a new environment, the user is logged out first so that the old
				// session does not carry over into the new environment.
				await OnLogOutExecute(false, "logout");

				LoadVMInitializing(result.EnvironmentResp);
			}
		}

		/// <summary>
		/// Load VMInitializing page
		/// </summary>
		public async void LoadVMInitializing(PLEE.ViewModels.Environment resp)
		{
			// The chosen environment is stored before initializing, so VmInitializing and the
			// following AfterInit use it.
			await StoreEnvironmentSettings(resp);

			// Initializing with the new environment: success reloads the landing page through
			// AfterInit; failure closes the app.
			if (await new VmInitializing(_notify).Execute(resp))
			{
				// Try using a different environment.
				AfterInit();
			}
			else
			{
				// App will be closed.
				Platform.CloseApp();
			}
		}
		
		protected override async void DoNewPwdExpired(NewPwdExpiredEventArgs args, bool isEmailReq)
		{
			AddBusy("Password expired");
			try
			{
                var vmPwdExpired = new VmMELTEDORNewPwdExpired(isEmailReq, args);
                await Nav.PushModal(ViewKey.NewPwdExpired, vmPwdExpired);
				PasswordExpireDialogResult result;
				try
				{
					result = await vmPwdExpired.Execute();
				}
				finally
				{
					Nav.PopModal();
				}

				AfterNewPwdExpireResult(result);
			}
			catch (OperationCanceledException)
			{
				// Ignore user cancel, occurs when user clicks outside dialog.
			}
			finally
			{
				RemoveBusy("Password expired");
			}
		}
        protected override async void DoTwoFactorAuthentication()
        {
            AddBusy("Two factor authentication");
            try
            {
                var vmTwoFactorAuth = new VmTwoFactorAuth();
                await Nav.PushModal(ViewKey.TwoFactorAuth, vmTwoFactorAuth);
                LoginDialogResult result;
                try
                {
                    result=await vmTwoFactorAuth.Execute();
                }
                finally
                {
                    Nav.PopModal();
                }
                AfterTwoFactorAuthentication(result);
            }
            catch (OperationCanceledException)
            {
                // Ignore user cancel, occurs when user clicks outside dialog.
            }
            finally
            {
                RemoveBusy("Two factor authentication");
            }
        }
        
        /// <summary>
        /// Gets after error in TwoFactorAuthenthication
        /// </summary>
        /// <param name="result">Resut for auth states</param>
        private void AfterTwoFactorAuthentication(LoginDialogResult result)
        {
            // Only CloseOk completes the login; any other result leaves the user logged out
            // without any message.
            if (result.ModalResult == LoginDialogModalResult.CloseOk)
            {
                OnLoggedIn(result.LoginResp);
            }
        }
        protected override async void DoMultiFactorAuthentication(string UserName)
        {
            AddBusy("Multi factor authentication");
            try
            {
                var vmMultiFactorAuth = new VmMultiFactorAuth(UserName);
                await Nav.PushModal(ViewKey.MultiFactorAuth, vmMultiFactorAuth);
                LoginDialogResult result;
                try
                {
                    result = await vmMultiFactorAuth.Execute();
                }
                finally
                {
                    Nav.PopModal();
                }
                AfterMultiFactorAuthentication (result);
            }
            catch (OperationCanceledException)
            {
                // Ignore user cancel, occurs when user clicks outside dialog.
            }
            finally
            {
                RemoveBusy("Multi factor authentication");
            }
        }

        private void AfterMultiFactorAuthentication(LoginDialogResult result)
        {
            if (result.ModalResult == LoginDialogModalResult.CloseOk)
            {
                OnLoggedIn(result.LoginResp);
            }
        }

        private void AfterNewPwdExpireResult(PasswordExpireDialogResult result)
        {
            // After a password change, the returned e-mail is saved as the user name for the next
            // login.
            if (result.ModalResult == NewPwdDialogModalResult.OpenLogin)
            {
                SaveUserName(result.Email);
            }
        }

        #region IDisposable Support
        /// <summary>
        /// Cleanup
        /// </summary>
        public override void Cleanup()
        {          
            // Detached before base cleanup so the location event no longer reaches this instance.
            _geoComplyService.PlayerValidLocationChanged -= GeoComplyService_PlayerValidLocationChanged;
            base.Cleanup();
        }
        #endregion
    }
}
