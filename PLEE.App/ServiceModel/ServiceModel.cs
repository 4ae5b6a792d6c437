using System;
using System.Collections.Generic;
using PLEE.Model;
using PLEE.Model.Account;

namespace PLEE.ServiceModel
{
    /// <summary>
    /// A fault reply of the mobile services: HTTP 400 with {"Reason", "Message", "Properties",
    /// "StatusCode"}. The reply content is read into this exception, so Content is the exception
    /// itself.
    /// </summary>
    public class ApiFaultException2 : Exception
    {
        public ApiFaultException2(ApiFaultReason reason, string message, IDictionary<string, object> properties = null, int statusCode = 0)
            : base(message)
        {
            Reason = reason;
            Properties = properties ?? new Dictionary<string, object>();
            ResponseData = new ApiResponseData { StatusCode = statusCode };
            Content = this;
        }

        public ApiFaultReason Reason { get; }

        public IDictionary<string, object> Properties { get; }

        public object Content { get; }

        public ApiResponseData ResponseData { get; }

        /// <summary>
        /// The text to show the player: the server's message, or the reason when it sent none.
        /// </summary>
        public string ErrorMessage()
        {
            return string.IsNullOrEmpty(Message) ? Reason.ToString() : Message;
        }
    }

    /// <summary>
    /// The status the server gave with a fault (for example 64: too many verify attempts).
    /// </summary>
    public class ApiResponseData
    {
        public int StatusCode { get; set; }
    }

    public class GeoComplyLicenseReq
    {
        public string License { get; set; }
    }

    public class LicenseResponse
    {
        public string License { get; set; }
    }
}

namespace PLEE.ServiceModel.Account
{
    public class LoginArgs
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DeviceId { get; set; }
    }

    public class Player
    {
        public int Id { get; set; }
        public string AcctNum { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public bool IsEmailVerified { get; set; }
        public bool KycWelcomeViewed { get; set; }
        public bool ConsentUpgradeRequired { get; set; }
        public bool RegisteredFromCrm { get; set; }
    }

    public class LoginResp
    {
        public Player Player { get; set; }
        public KycStatus KycStatus { get; set; }

        /// <summary>
        /// What the sign-on gave for this session (the SSO token among them); the app keeps it in
        /// VmMain.AuthDelegateData.
        /// </summary>
        public Dictionary<string, string> AuthDelegateData { get; set; }
    }

    /// <summary>
    /// A sign-on the server asks the app to finish (the PostLogin fault), and then log in with.
    /// </summary>
    public class LoginTokenData
    {
        public Dictionary<string, string> IssuerValues { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// A line of the player's history or pending tickets.
    /// </summary>
    public class AccountEntry
    {
        public string Date { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
    }

    public class GetBalanceResp
    {
        public string AcctNum { get; set; }
        public decimal Balance { get; set; }
        public decimal MasterWalletBalance { get; set; }
        public decimal TotalBalance { get; set; }
        public decimal TotalPending { get; set; }
    }

    /// <summary>
    /// The password rule the server sends with a PwdExpired fault.
    /// </summary>
    public class PlayerPasswordRule
    {
        public int MinLength { get; set; }
        public int MaxLength { get; set; }
        public bool IsNumeric { get; set; }
    }

    public class PwdExpiredEventArgs : EventArgs
    {
        public PwdExpiredEventArgs(string userName, string password, PlayerPasswordRule rule)
        {
            UserName = userName;
            Password = password;
            Rule = rule;
        }

        public string UserName { get; }
        public string Password { get; }
        public PlayerPasswordRule Rule { get; }
    }

    /// <summary>
    /// The player data a PwdExpired fault brings when the new expired-password dialog is to be
    /// shown (the fault's "NewPwdExpired" property).
    /// </summary>
    public class NewPwdExpiredEventArgs : EventArgs
    {
        public string Password { get; set; }
        public string AccountNumber { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool IsEmailRequired { get; set; }
    }

    public class ForceEmailUpdateArgs
    {
        public bool IsNewEmail { get; set; }
        public string EmailAddress { get; set; }
        public string NewPassword { get; set; }
        public string AcctNum { get; set; }
    }

    public class ChangePasswordArgs
    {
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }

    public class ApiBCredentials
    {
        public string Ssnlast4 { get; set; }
        public string Birthdate { get; set; }
    }

    public class ConfirmIdentityReq
    {
        public ApiBCredentials RequestCredentials { get; set; }
    }

    public class ConfirmIdentityResp
    {
        public bool Success { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// The login the confirmed identity completes.
        /// </summary>
        public LoginResp LoginResp { get; set; }
    }

    public class VerifyLoginOtpArgs
    {
        public string Email { get; set; }
        public string Code { get; set; }
    }

    public class SsoSession
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// The server session the app holds: its token is the session cookie's value.
    /// </summary>
    public static class SessionProvider
    {
        public static SsoSession SSOSession { get; } = new SsoSession();
    }
}
