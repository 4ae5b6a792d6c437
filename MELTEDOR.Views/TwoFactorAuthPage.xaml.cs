/*
 * Code-behind for a modal page whose only logic moves focus to the date picker declared in its
 * XAML when a tap gesture fires.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PLEE.Controls;

namespace MELTEDOR.Views
{
    public partial class TwoFactorAuthPage : ModalPage
    {
        public TwoFactorAuthPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Focusing datePicker is what opens its picker, so tapping the linked element acts like
        /// tapping the picker.
        /// </summary>
        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            datePicker.Focus();
        }
    }
}
