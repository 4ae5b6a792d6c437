/*
 * Event argument types that carry requests and answers between the landing page's web view and the
 * page hosting it. A navigate request pairs a MeltedorNavigateKey with an optional account number
 * and URL. A logout notice names the script callback to pass on. The service-address arguments
 * start empty; the host's handlers fill them in and the web view returns them. The first two types
 * cannot change once built, while every property of the last has a public setter.
 */
using System;

namespace PLEE.Controls
{
    /// <summary>
    /// The web page's requests to the app.
    /// </summary>
    public enum MeltedorNavigateKey
    {
        Login,
        Register,
        RegisterBack,
        Logout,
        PasswordLogout,
        RegistrationLogout,
        LocationSettings,
        Contests,
        RateMyApp,
        Deposit,
        WithDrawel,
        ResendPasswordResetEmail,
        ResetSuggestion,
        DownLoadPdf,
        DoAutoLogin,
    }

    public class MeltedorNavigateEventArgs : EventArgs
    {
        /// <summary>
        /// AcctNumber and Url default to null, so a key that carries neither, such as Logout, needs
        /// only the key.
        /// </summary>
        public MeltedorNavigateEventArgs(MeltedorNavigateKey key, string acctNumber = null, string url = null)
        {
            Key = key;
            AcctNumber = acctNumber;
            Url = url;
        }

        public MeltedorNavigateKey Key { get; }
        public string AcctNumber { get; }
        public string Url { get; }
    }

    /// <summary>
    /// Tells the web page which logout happened, by the name of its callback.
    /// </summary>
    public class MeltedorLogoutEventArgs : EventArgs
    {
        public MeltedorLogoutEventArgs(string callbackName)
        {
            CallbackName = callbackName;
        }

        public string CallbackName { get; }
    }

    /// <summary>
    /// The values the web page asks for, filled by the page that hosts it.
    /// </summary>
    public class GetServiceAddressesEventArgs : EventArgs
    {
        /// <summary>
        /// Every value, including lengths such as PasswordMaxLength, is a string, and every flag
        /// starts false. An unanswered request therefore returns nulls and false.
        /// </summary>
        public string ServiceBaseAddress { get; set; }
        public string InventoryServiceUrl { get; set; }
        public string ContentServiceUrl { get; set; }
        public string AccountNumber { get; set; }
        public string PlayerFName { get; set; }
        public string PlayerLName { get; set; }
        public string DefaultBetAmount { get; set; }
        public string LoginType { get; set; }
        public string KeypadType { get; set; }
        public string PasswordMaxLength { get; set; }
        public string PasswordMinLength { get; set; }
        public string PasswordKeyPadType { get; set; }
        public bool EnableContest { get; set; }
        public bool EnablePasswordRules { get; set; }
        public bool IsEmailVerfied { get; set; }
        public bool PlayerKycWelcomeViewed { get; set; }
        public bool KYCVerified { get; set; }
        public bool ConsentUpgradeRequred { get; set; }
        public bool IsPlayerRegisterdFromCRM { get; set; }
    }
}
