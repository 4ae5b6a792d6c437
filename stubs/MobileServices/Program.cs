// Stand-in for the brand's mobile services server and web site (stubs/MobileServices). It does
// the real work on a small accounts data file (Data/accounts.json), kept in memory while it runs:
// sessions by the ASP.NET_SessionId cookie, logins, sign-on tokens, identity checks, e-mailed
// codes, password and e-mail changes, balances; it serves the config store, the string store and
// plain HTML pages whose links carry the quatavan:// callbacks the app watches for. It serves them
// over https too, with a certificate for localhost that it makes when it starts and whose public part
// it puts in CALVAVIO_CERTIFICATES, the folder of certificates installed on the phone stand-in.
// Wire format: JSON bodies with the C# property names; a fault is HTTP 400 with
// {"Reason", "Message", "Properties", "StatusCode"}.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Nodes;
using MobileServices;

MobileServicesServer.Build(args).Run();

namespace MobileServices
{
    public class Account
    {
        public int Id { get; set; }
        public string AcctNum { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Kyc { get; set; }
        public bool Sso { get; set; }
        public bool PasswordExpired { get; set; }
        public bool NewPasswordDialog { get; set; }
        public bool EmailRequired { get; set; }
        public bool ConfirmIdentity { get; set; }
        public string Birthdate { get; set; }
        public string Ssn4 { get; set; }
        public bool EmailCode { get; set; }
        public decimal Balance { get; set; }
        public decimal Pending { get; set; }
        public List<Ticket> History { get; set; } = new();
        public List<Ticket> PendingTickets { get; set; } = new();
        public List<string> OldPasswords { get; set; } = new();
    }

    public class Session
    {
        public string Id { get; set; }
        public Account Player { get; set; }
        /// <summary>The account whose login waits on a password change, an identity check or a code.</summary>
        public Account Waiting { get; set; }
        public string Code { get; set; }
        public int FailedChecks { get; set; }
    }

    public class Fault : Exception
    {
        public Fault(string reason, string message, object properties = null, int statusCode = 0) : base(message)
        {
            Reason = reason;
            Properties = properties;
            StatusCode = statusCode;
        }

        public string Reason { get; }
        public object Properties { get; }
        public int StatusCode { get; }
    }

    public static class MobileServicesServer
    {
        public const string SessionCookie = "ASP.NET_SessionId";
        const int MaxChecks = 3;

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            if (builder.Configuration["urls"] == null)
                builder.WebHost.UseUrls("http://localhost:5080", "https://localhost:5443");
            X509Certificate2 certificate = LocalhostCertificate();
            builder.WebHost.ConfigureKestrel(k => k.ConfigureHttpsDefaults(h => h.ServerCertificate = certificate));
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
            var app = builder.Build();
            var state = new ServerState(Path.Combine(AppContext.BaseDirectory, "Data"));
            app.Use(async (context, next) =>
            {
                try
                {
                    await next();
                }
                catch (Fault fault)
                {
                    context.Response.StatusCode = 400;
                    await context.Response.WriteAsync(JsonSerializer.Serialize(new { fault.Reason, fault.Message, fault.Properties, fault.StatusCode }));
                }
            });
            Map(app, state);
            Instances[app] = state;
            return app;
        }

        /// <summary>The state of each running server, so a test can read what it holds (the e-mails it sent).</summary>
        public static readonly ConcurrentDictionary<WebApplication, ServerState> Instances = new();

        /// <summary>The folder of certificates installed on the phone stand-in.</summary>
        static string CertificatesFolder => Environment.GetEnvironmentVariable("CALVAVIO_CERTIFICATES")
            ?? Path.Combine(Path.GetTempPath(), "calvavio-certificates");

        /// <summary>A self-signed certificate for localhost; its public part is installed on the phone until the server ends.</summary>
        static X509Certificate2 LocalhostCertificate()
        {
            using RSA key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("localhost");
            names.AddIpAddress(IPAddress.Loopback);
            names.AddIpAddress(IPAddress.IPv6Loopback);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            string file = Path.Combine(Directory.CreateDirectory(CertificatesFolder).FullName, certificate.Thumbprint + ".crt");
            File.WriteAllText(file, certificate.ExportCertificatePem());
            AppDomain.CurrentDomain.ProcessExit += (_, _) => File.Delete(file);
            return certificate;
        }

        static string Server(HttpContext c) => $"{c.Request.Scheme}://{c.Request.Host}";

        /// <summary>The server's https address, as it listens.</summary>
        static string SecureServer(WebApplication app) => app.Urls.FirstOrDefault(u => u.StartsWith("https:"));

        static void Map(WebApplication app, ServerState state)
        {
            app.MapPost("/api/app/session", (HttpContext c) => { state.NewSession(c); return true; });
            app.MapGet("/api/app/config", (HttpContext c) => Results.Content(state.ConfigJson.Replace("{server}", Server(c)), "application/json"));
            app.MapGet("/api/app/strings/{env}", (HttpContext c, string env) => state.Strings.TryGetValue(env, out string json)
                ? Results.Content(json.Replace("{server}", Server(c)).Replace("{secureserver}", SecureServer(app)), "application/json")
                : Results.NotFound());

            app.MapPost("/api/player/login", (HttpContext c, LoginArgs a) => Login(c, state, a));
            app.MapPost("/api/player/autologin", (HttpContext c, TokenData t) => AutoLogin(c, state, t));
            app.MapPost("/api/player/logout", (HttpContext c) => { state.Session(c).Player = null; return true; });
            app.MapGet("/api/player/balance", (HttpContext c) =>
            {
                Account p = LoggedIn(c, state);
                return new { p.AcctNum, p.Balance, MasterWalletBalance = 0m, TotalBalance = p.Balance, TotalPending = p.Pending };
            });
            app.MapGet("/api/player/history", (HttpContext c) => LoggedIn(c, state).History);
            app.MapGet("/api/player/pendingtickets", (HttpContext c) => LoggedIn(c, state).PendingTickets);
            app.MapPost("/api/player/changepassword", (HttpContext c, PasswordArgs a) => ChangePassword(state, Waiting(c, state), a.OldPassword, a.NewPassword));
            app.MapPost("/api/player/emailupdate", (HttpContext c, EmailArgs a) =>
            {
                Account acct = Waiting(c, state);
                if (state.Accounts.Any(o => o != acct && string.Equals(o.Email, a.EmailAddress, StringComparison.OrdinalIgnoreCase)))
                    throw new Fault("EmailAddressAlreadyInUse", "This email address is already in use by an existing account.");
                ChangePassword(state, acct, acct.Password, a.NewPassword);
                acct.Email = a.EmailAddress;
                return true;
            });
            app.MapPost("/api/player/sendloginotp", (HttpContext c, OtpArgs a) =>
            {
                Session s = state.Session(c);
                if (s.Waiting == null || !string.Equals(s.Waiting.Email, a.Email, StringComparison.OrdinalIgnoreCase))
                    return false;
                if (s.FailedChecks >= MaxChecks)
                    throw new Fault("LoginOtpLocked", "Too many wrong codes.");
                s.Code = Random.Shared.Next(0, 1000000).ToString("D6");
                state.Send(a.Email, $"Your CalvaVio login code is {s.Code}.");
                return true;
            });
            app.MapPost("/api/player/verifyloginotp", (HttpContext c, OtpArgs a) =>
            {
                Session s = state.Session(c);
                if (s.Waiting == null || s.Code == null)
                    throw new Fault("NotLoggedIn", "Log in first.");
                if (s.FailedChecks >= MaxChecks)
                    throw new Fault("LoginOtpLocked", "Too many wrong codes.");
                if (a.Code != s.Code)
                {
                    s.FailedChecks++;
                    throw new Fault("InvalidLoginOtp", "The code is not right. Please try again.");
                }
                return LogIn(s, s.Waiting);
            });
            app.MapPost("/api/account/confirmidentity", (HttpContext c, IdentityArgs a) =>
            {
                Session s = state.Session(c);
                Account acct = s.Waiting ?? throw new Fault("NotLoggedIn", "Log in first.");
                if (s.FailedChecks >= MaxChecks)
                    throw new Fault("AccountLocked", "Too many attempts to confirm your identity.", statusCode: 64);
                string birthdate = a.RequestCredentials?.Birthdate;
                if (a.RequestCredentials?.Ssnlast4 == acct.Ssn4 && birthdate == acct.Birthdate)
                    return new { Success = true, Message = (string)null, LoginResp = LogIn(s, acct) };
                s.FailedChecks++;
                if (s.FailedChecks >= MaxChecks)
                    throw new Fault("AccountLocked", "Too many attempts to confirm your identity.", statusCode: 64);
                return new { Success = false, Message = "The date of birth or SSN digits do not match our records.", LoginResp = (object)null };
            });

            app.MapGet("/site/inbox", (string email) => Results.Content(Page("Inbox", string.Join("", state.Mail(email).Select(m => $"<p>{WebUtility.HtmlEncode(m)}</p>"))), "text/html"));
            app.MapGet("/site/postlogin", (HttpContext c, string sessionId) =>
            {
                Session s = state.SessionById(sessionId) ?? throw new Fault("NotLoggedIn", "No sign-on is waiting.");
                string token = s.Waiting == null ? null : state.IssueToken(s.Waiting);
                string links = token == null ? "" : $"<p><a href=\"quatavan://sso/{token}\">Continue</a></p>";
                return Results.Content(Page("Signing you in", links + "<p><a href=\"quatavan://NoSso\">Cancel sign-in</a></p>"), "text/html");
            });
            app.MapGet("/site/{page}", (HttpContext c, string page) => state.Pages.TryGetValue(page, out string[] content)
                ? Results.Content(Page(content[0], SitePage(c, state, page, content[1])), "text/html")
                : Results.NotFound());
        }

        static string SitePage(HttpContext c, ServerState state, string page, string body)
        {
            string token = c.Request.Query["token"];
            Account player = token == null ? null : state.TokenOwner(token);
            return page switch
            {
                "landing" => body + $"<p>Session {WebUtility.HtmlEncode(c.Request.Query["sessionId"])}</p>" + (state.SessionById(c.Request.Query["sessionId"])?.Player is Account p ? $"<p>Logged in as {p.AcctNum}</p>" : "<p>Not logged in</p>"),
                "cashier" or "acctsettings" or "transactions" when player == null => "<p>Your session has expired.</p><p><a href=\"quatavan://close\">Close</a></p>",
                "cashier" or "acctsettings" or "transactions" => $"<p>Account {player.AcctNum}, balance {player.Balance:0.00}</p>" + body,
                _ => body,
            };
        }

        static string Page(string title, string body) =>
            $"<!DOCTYPE html><html><head><title>{WebUtility.HtmlEncode(title)}</title></head><body><h1>{WebUtility.HtmlEncode(title)}</h1>{body}</body></html>";

        static Account LoggedIn(HttpContext c, ServerState state) => state.Session(c).Player ?? throw new Fault("NotLoggedIn", "You are not logged in.");

        static Account Waiting(HttpContext c, ServerState state) => state.Session(c).Waiting ?? throw new Fault("NotLoggedIn", "Log in first.");

        static object LoginResp(Account a) => new
        {
            Player = new { a.Id, a.AcctNum, a.FirstName, a.LastName, a.Email, IsEmailVerified = a.Email != null },
            KycStatus = a.Kyc,
        };

        static object LogIn(Session s, Account a)
        {
            s.Player = a;
            s.Waiting = null;
            s.Code = null;
            s.FailedChecks = 0;
            return LoginResp(a);
        }

        static object Login(HttpContext c, ServerState state, LoginArgs args)
        {
            Session s = state.Session(c);
            Account a = state.Find(args.UserName);
            if (a == null || a.Password != args.Password)
                throw new Fault("InvalidUserAndPassword", "Invalid account number or password");
            s.Waiting = a;
            s.FailedChecks = 0;
            if (a.PasswordExpired && a.NewPasswordDialog)
                throw new Fault("PwdExpired", "Your password has expired.", new { NewPwdExpired = new { AccountNumber = a.AcctNum, a.Email, a.FirstName, a.LastName, IsEmailRequired = a.EmailRequired } });
            if (a.PasswordExpired)
                throw new Fault("PwdExpired", "Your password has expired.", new { Rule = new { MinLength = 6, MaxLength = 20 } });
            if (a.ConfirmIdentity)
                throw new Fault("TwoFactorAuthRequired", "Please confirm your identity.");
            if (a.EmailCode)
                throw new Fault("MultiFactorAuthRequired", "Please enter the code we e-mail you.", new { a.Email });
            if (a.Sso)
                throw new Fault("PostLogin", "Finish signing in.", new { LoginTokenData = new { IssuerValues = new Dictionary<string, string> { ["Meltedor.WorkflowUri"] = Server(c) + "/site/postlogin?sessionId=" + s.Id } } });
            return LogIn(s, a);
        }

        static object AutoLogin(HttpContext c, ServerState state, TokenData t)
        {
            Session s = state.Session(c);
            if (t?.IssuerValues == null || !t.IssuerValues.TryGetValue("Meltedor.SsoToken", out string token) || state.TokenOwner(token) is not Account a)
                throw new Fault("TokenAuthenticationNotSupported", "The sign-on token is not valid.");
            return LogIn(s, a);
        }

        static bool ChangePassword(ServerState state, Account acct, string oldPassword, string newPassword)
        {
            if (acct.Password != oldPassword)
                throw new Fault("InvalidUserAndPassword", "Invalid account number or password");
            if (string.IsNullOrEmpty(newPassword) || newPassword.Length < 6)
                throw new Fault("NewPasswordTooShort", "The new password is too short.");
            if (newPassword == acct.Password || acct.OldPasswords.Contains(newPassword))
                throw new Fault("NewPasswordIsInHistory", "New password cannot be same as your last 5 passwords.");
            acct.OldPasswords.Add(acct.Password);
            acct.Password = newPassword;
            acct.PasswordExpired = false;
            return true;
        }
    }

    public record Ticket(string Date, string Description, decimal Amount);
    public record LoginArgs(string UserName, string Password, string DeviceId);
    public record TokenData(Dictionary<string, string> IssuerValues);
    public record PasswordArgs(string OldPassword, string NewPassword);
    public record EmailArgs(bool IsNewEmail, string EmailAddress, string NewPassword, string AcctNum);
    public record OtpArgs(string Email, string Code);
    public record Credentials(string Ssnlast4, string Birthdate);
    public record IdentityArgs(Credentials RequestCredentials);

    /// <summary>What the server holds while it runs: accounts, sessions, tokens, e-mails, data files.</summary>
    public class ServerState
    {
        readonly ConcurrentDictionary<string, Session> _sessions = new();
        readonly ConcurrentDictionary<string, Account> _tokens = new();
        readonly ConcurrentDictionary<string, List<string>> _mail = new(StringComparer.OrdinalIgnoreCase);

        public ServerState(string dataDirectory)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            Accounts = JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(Path.Combine(dataDirectory, "accounts.json")), options);
            ConfigJson = File.ReadAllText(Path.Combine(dataDirectory, "config.json"));
            foreach (string file in Directory.GetFiles(dataDirectory, "strings.*.json"))
                Strings[Path.GetFileNameWithoutExtension(file).Substring("strings.".Length)] = File.ReadAllText(file);
            foreach (var page in JsonNode.Parse(File.ReadAllText(Path.Combine(dataDirectory, "pages.json"))).AsObject())
                Pages[page.Key] = new[] { (string)page.Value["Title"], (string)page.Value["Body"] };
        }

        public List<Account> Accounts { get; }
        public string ConfigJson { get; }
        public Dictionary<string, string> Strings { get; } = new();
        public Dictionary<string, string[]> Pages { get; } = new();

        public Account Find(string userName) => Accounts.FirstOrDefault(a => a.AcctNum == userName || (a.Email != null && string.Equals(a.Email, userName, StringComparison.OrdinalIgnoreCase)));

        public void NewSession(HttpContext c)
        {
            var s = new Session { Id = Guid.NewGuid().ToString("N") };
            _sessions[s.Id] = s;
            c.Response.Cookies.Append(MobileServicesServer.SessionCookie, s.Id, new CookieOptions { Path = "/", HttpOnly = true });
        }

        public Session SessionById(string id) => id != null && _sessions.TryGetValue(id, out Session s) ? s : null;

        public Session Session(HttpContext c) => SessionById(c.Request.Cookies[MobileServicesServer.SessionCookie])
            ?? throw new Fault("ServicesNotAvailable", "No session: start one first.");

        public string IssueToken(Account a)
        {
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = a;
            return token;
        }

        public Account TokenOwner(string token) => _tokens.TryGetValue(token, out Account a) ? a : null;

        public void Send(string email, string text)
        {
            _mail.GetOrAdd(email, _ => new List<string>()).Add(text);
            Console.WriteLine($"[mail to {email}] {text}");
        }

        public IReadOnlyList<string> Mail(string email) => _mail.TryGetValue(email ?? "", out var list) ? list : new List<string>();
    }
}
