namespace PLEE.Model
{
    /// <summary>
    /// Why the server refused a call; the wire carries the member name.
    /// </summary>
    public enum ApiFaultReason
    {
        Unknown,
        NetworkUnavailable,
        ServicesNotAvailable,
        InvalidUserAndPassword,
        PwdExpired,
        PostLogin,
        TwoFactorAuthRequired,
        MultiFactorAuthRequired,
        TokenAuthenticationNotSupported,
        NewPasswordIsInHistory,
        NewPasswordTooShort,
        NewPasswordCanNotBeLast5Password,
        AccountLocked,
        AccountDisabled,
        SportsbookDenied,
        EmailAddressAlreadyInUse,
        LoginOtpLocked,
        InvalidLoginOtp,
        NotLoggedIn,
    }
}

namespace PLEE.Model.Account
{
    /// <summary>
    /// What the player types as the user name.
    /// </summary>
    public enum LoginType
    {
        AccountNumber,
        Email,
    }

    public enum KycStatus
    {
        NotKyc,
        Sucessful,
    }
}
