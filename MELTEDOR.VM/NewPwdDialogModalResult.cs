/*
 * Defines the result a modal dialog can hand back to its caller; its single value, OpenLogin,
 * tells the caller to show the login page.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using PLEE;
using PLEE.AppServices;
using PLEE.Platform;
using PLEE.ServiceModel;
using PLEE.ServiceModel.Account;
using PLEE.Services;
using PLEE.ViewModels;
using PLEE.ViewModels.Account;
using Xamarin.Forms;
using GalaSoft.MvvmLight.Command;
using MELTEDOR.Services;

namespace MELTEDOR
{
    public enum NewPwdDialogModalResult
    {
        /// <summary>
        /// Open the LoginPage.
        /// </summary>
        OpenLogin,
    }
}
