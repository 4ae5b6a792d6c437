/*
 * Sends the app's REST calls through one shared HttpClient and cookie container. The three service
 * classes only pick a path and body and call Get or Post on the factory. Send maps transport
 * errors, timeouts and non-success status codes to ApiFaultException2, copies the session cookie
 * into the sign-on token, and deserializes the reply. ClearCookies replaces the container and
 * immediately starts a new server session through MobileAppService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PLEE.Model;
using PLEE.ServiceModel;
using PLEE.ServiceModel.Account;

namespace PLEE.AppServices
{
    /// <summary>
    /// The services receive this interface instead of the concrete class, so all of them share
    /// whichever cookie container the factory holds.
    /// </summary>
    public interface IApiServiceFactory
    {
        MobilePlayerService CreateMobilePlayerService();
        MobileAppService CreateMobileAppService();
        AccountService Account { get; }
        CookieCollection GetCookies();
        void ClearCookies();
        Task<T> Get<T>(string path);
        Task<T> Post<T>(string path, object body);
    }

    /// <summary>
    /// The client of the mobile services: one HttpClient with one cookie container, so every call
    /// goes out in the server session whose cookie the first call got. Bodies are JSON with the
    /// C# property names; a fault reply is thrown as ApiFaultException2.
    /// </summary>
    public class ApiServiceFactory : IApiServiceFactory
    {
        /// <summary>
        /// Replaced, not cleared, by ClearCookies; the client built around the old container is
        /// then dropped.
        /// </summary>
        CookieContainer _cookies = new CookieContainer();
        HttpClient _client;

        static string _serviceBaseAddress;

        /// <summary>
        /// The mobile services address: the environment chosen, else the app's setting (the
        /// resource "ServiceBaseAddress").
        /// </summary>
        public static string ServiceBaseAddress
        {
            // Returns null when no address has been set and no Application is running; BaseUri
            // then throws on TrimEnd.
            get => _serviceBaseAddress ?? Xamarin.Forms.Application.Current?.Resources["ServiceBaseAddress"] as string;
            set => _serviceBaseAddress = value;
        }

        /// <summary>
        /// Each read returns a new AccountService. Each one holds only the factory, so all of them
        /// share its cookies and session.
        /// </summary>
        public AccountService Account => new AccountService(this);

        public MobilePlayerService CreateMobilePlayerService() => new MobilePlayerService(this);

        public MobileAppService CreateMobileAppService() => new MobileAppService(this);

        /// <summary>
        /// TrimEnd removes every trailing slash before one is added back. For example, a base path
        /// ending in /mobile// becomes /mobile/, so a relative path such as api/player/login
        /// resolves to /mobile/api/player/login rather than replacing mobile.
        /// </summary>
        Uri BaseUri => new Uri(ServiceBaseAddress.TrimEnd('/') + "/");

        HttpClient Client
        {
            get
            {
                // Rebuilt when the address has changed. The new client keeps the same cookie
                // container, so cookies are kept per host.
                if (_client == null || _client.BaseAddress != BaseUri)
                {
                    _client = new HttpClient(new HttpClientHandler { CookieContainer = _cookies }) { BaseAddress = BaseUri, Timeout = TimeSpan.FromSeconds(30) };
                }
                return _client;
            }
        }

        /// <summary>
        /// Returns only the cookies that apply to the current base address.
        /// </summary>
        public CookieCollection GetCookies() => _cookies.GetCookies(BaseUri);

        /// <summary>
        /// Clearing the cookies ends the server session; a new one is started at once, so the
        /// app always has one.
        /// </summary>
        public void ClearCookies()
        {
            _cookies = new CookieContainer();
            _client = null;
            // Blocks the caller until the new session is started. A failed start rethrows its
            // ApiFaultException2 out of ClearCookies.
            Task.Run(() => CreateMobileAppService().StartSession()).GetAwaiter().GetResult();
        }

        public Task<T> Get<T>(string path) => Send<T>(new HttpRequestMessage(HttpMethod.Get, path));

        public Task<T> Post<T>(string path, object body)
        {
            return Send<T>(new HttpRequestMessage(HttpMethod.Post, path)
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"),
            });
        }

        async Task<T> Send<T>(HttpRequestMessage request)
        {
            HttpResponseMessage response;
            try
            {
                response = await Client.SendAsync(request);
            }
            catch (HttpRequestException ex)
            {
                // Every transport failure is reported as ServicesNotAvailable.
                throw new ApiFaultException2(ApiFaultReason.ServicesNotAvailable, "The services can't be reached: " + ex.Message);
            }
            catch (TaskCanceledException)
            {
                // The 30-second client timeout surfaces as TaskCanceledException, so it is
                // reported as ServicesNotAvailable too.
                throw new ApiFaultException2(ApiFaultReason.ServicesNotAvailable, "The services did not answer in time.");
            }
            string text = await response.Content.ReadAsStringAsync();
            // Only a 400 reply carries a fault body. Any other failure, such as 500, becomes "The
            // services answered 500 Internal Server Error."
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                throw ReadFault(text);
            }
            if (!response.IsSuccessStatusCode)
            {
                throw new ApiFaultException2(ApiFaultReason.ServicesNotAvailable, $"The services answered {(int)response.StatusCode} {response.ReasonPhrase}.");
            }
            // Runs after every successful reply. When the session cookie is absent, the token
            // becomes null.
            SessionProvider.SSOSession.Token = GetCookies()["ASP.NET_SessionId"]?.Value;
            // An empty body yields default(T): for example, false for Logout and null for
            // LoginResp.
            return string.IsNullOrEmpty(text) ? default(T) : JsonConvert.DeserializeObject<T>(text);
        }

        /// <summary>
        /// Known fault properties are read as their types; the others stay plain values.
        /// </summary>
        static readonly Dictionary<string, Type> FaultPropertyTypes = new Dictionary<string, Type>
        {
            ["Rule"] = typeof(PlayerPasswordRule),
            ["LoginTokenData"] = typeof(LoginTokenData),
            ["NewPwdExpired"] = typeof(NewPwdExpiredEventArgs),
        };

        internal static ApiFaultException2 ReadFault(string text)
        {
            JObject fault = JObject.Parse(text);
            // A missing or unknown Reason leaves reason at ApiFaultReason's default value.
            Enum.TryParse(fault.Value<string>("Reason"), out ApiFaultReason reason);
            var properties = new Dictionary<string, object>();
            if (fault["Properties"] is JObject props)
            {
                foreach (var p in props.Properties())
                {
                    // For example, with Rule as an object, Count as 3 and Extra as an object, Rule
                    // becomes a PlayerPasswordRule, Count becomes the number 3 and Extra becomes
                    // its JSON text.
                    properties[p.Name] = FaultPropertyTypes.TryGetValue(p.Name, out Type type) ? p.Value.ToObject(type) : (p.Value as JValue)?.Value ?? p.Value.ToString();
                }
            }
            // A missing StatusCode becomes 0, and a missing Message becomes null.
            return new ApiFaultException2(reason, fault.Value<string>("Message"), properties, fault.Value<int?>("StatusCode") ?? 0);
        }
    }

    /// <summary>
    /// The player's calls: login, sign-on, balance, password and one-time codes.
    /// </summary>
    public class MobilePlayerService
    {
        readonly IApiServiceFactory _factory;

        public MobilePlayerService(IApiServiceFactory factory)
        {
            _factory = factory;
        }

        public Task<LoginResp> Login(LoginArgs args) => _factory.Post<LoginResp>("api/player/login", args);

        /// <summary>
        /// Logs in with a finished sign-on; the sign-on's values come back in AuthDelegateData.
        /// </summary>
        public async Task<LoginResp> AutoLogin(LoginTokenData tokenData)
        {
            LoginResp resp = await _factory.Post<LoginResp>("api/player/autologin", tokenData);
            // The issuer values are copied into a new dictionary. An empty reply makes resp null,
            // and this line then throws.
            resp.AuthDelegateData = new Dictionary<string, string>(tokenData.IssuerValues);
            return resp;
        }

        /// <summary>
        /// A null body is sent as the JSON text null.
        /// </summary>
        public Task<bool> Logout() => _factory.Post<bool>("api/player/logout", null);

        public Task<GetBalanceResp> GetBalance() => _factory.Get<GetBalanceResp>("api/player/balance");

        public Task<List<AccountEntry>> GetHistory() => _factory.Get<List<AccountEntry>>("api/player/history");

        public Task<List<AccountEntry>> GetPendingTickets() => _factory.Get<List<AccountEntry>>("api/player/pendingtickets");

        public Task<bool> ChangePassword(ChangePasswordArgs args) => _factory.Post<bool>("api/player/changepassword", args);

        public Task<bool> EmailUpdateForExistingUser(ForceEmailUpdateArgs args) => _factory.Post<bool>("api/player/emailupdate", args);

        public Task<bool> SendLoginOTPToEmail(string email) => _factory.Post<bool>("api/player/sendloginotp", new VerifyLoginOtpArgs { Email = email });

        public Task<LoginResp> VerifyLoginOTP(string email, string code) => _factory.Post<LoginResp>("api/player/verifyloginotp", new VerifyLoginOtpArgs { Email = email, Code = code });
    }

    /// <summary>
    /// The app's calls: its session, configuration, strings and licenses.
    /// </summary>
    public class MobileAppService
    {
        readonly IApiServiceFactory _factory;

        public MobileAppService(IApiServiceFactory factory)
        {
            _factory = factory;
        }

        /// <summary>
        /// Starts a server session; its cookie comes with the reply.
        /// </summary>
        public Task<bool> StartSession() => _factory.Post<bool>("api/app/session", null);

        public Task<Dictionary<string, object>> GetConfigStore() => _factory.Get<Dictionary<string, object>>("api/app/config");

        /// <summary>
        /// Escaping keeps the environment within one path segment. A null environment throws before
        /// any request is made.
        /// </summary>
        public Task<Dictionary<string, string>> GetStringStore(string environment) => _factory.Get<Dictionary<string, string>>("api/app/strings/" + Uri.EscapeDataString(environment));

        public Task<LicenseResponse> ValidateGeoComplyLicense(GeoComplyLicenseReq req) => _factory.Post<LicenseResponse>("api/app/geocomplylicense", req);
    }

    /// <summary>
    /// The account calls of a logged-in or logging-in player.
    /// </summary>
    public class AccountService
    {
        readonly IApiServiceFactory _factory;

        public AccountService(IApiServiceFactory factory)
        {
            _factory = factory;
        }

        public Task<ConfirmIdentityResp> ConfirmIdentity(ConfirmIdentityReq req) => _factory.Post<ConfirmIdentityResp>("api/account/confirmidentity", req);
    }
}
