using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Provider;
using PLEE;
using PLEE.AppServices;
using PLEE.Configuration;
using PLEE.Platform;
using PLEE.Configuration.Controls;
using PLEE.ServiceModel;
using PLEE.ServiceModel.Account;
using PLEE.Services;
using PLEE.ViewModels;
using PLEE.ViewModels.Account;
using Xamarin.Forms;
using GalaSoft.MvvmLight.Command;
using PLEE.ViewModels.MemberCare;
using MELTEDOR.Services;

namespace MELTEDOR
{
    /// <summary>
    /// Outcome of the new-password dialog; its only value asks for the login page to open.
    /// </summary>
    public enum NewPwdDialogModalResult
    {
        /// <summary>
        /// Open the LoginPage.
        /// </summary>
        OpenLogin,
    }
}
