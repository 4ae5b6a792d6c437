/*
 * Drives a six-box code entry on a modal page, one character per box. The constructor leaves only
 * step1 enabled. Each TextChanged handler trims its box to one character, then enables and focuses
 * the next box. Once a box from step2 onward is empty, its OnBackspace event is wired to a handler
 * that moves focus back one box and clears that box. Appearing sets Android keyboard pan mode and
 * disappearing hides the keyboard.
 */
using System;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using AndroidSpecific = Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

using PLEE;
using PLEE.Controls;

namespace MELTEDOR.Views
{
    public partial class MultiFactorAuthPage : ModalPage
    {

        public MultiFactorAuthPage()
        {
            // InitializeComponent creates step1 to step6 from the XAML, so it has to run before
            // any of them are touched.
            InitializeComponent();

            // Later boxes are enabled one at a time as the box before them fills.
            step2.IsEnabled = false;
            step3.IsEnabled = false;
            step4.IsEnabled = false;
            step5.IsEnabled = false;
            step6.IsEnabled = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Pan mode makes Android shift the window rather than resize it when the soft keyboard
            // opens; the setting is applied to Application.Current, and nothing here restores it
            // when the page closes.
            AndroidSpecific.Application.SetWindowSoftInputModeAdjust(Application.Current, AndroidSpecific.WindowSoftInputModeAdjust.Pan);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // The keyboard helper is resolved per platform through DependencyService, so each
            // platform needs an IKeyboardHelper registered.
            DependencyService.Get<IKeyboardHelper>().HideKeyboard();
        }


        /// <summary>
        /// step1 gets no backspace wiring because no box comes before it.
        /// </summary>
        void step1_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue != null && e.NewTextValue.Length == 1)
            {
                // Focus only advances when step2 is still empty, so correcting step1 while step2
                // is filled leaves focus where it is.
                if (string.IsNullOrEmpty(step2.Text))
                {
                    step2.IsEnabled = true;
                    step2.Focus();
                }
            }
            else if (e.NewTextValue != null && e.NewTextValue.Length > 1)
            {
                // Pasting "47" gives length 2, so the box is set to "4" and the "7" is dropped;
                // setting Text raises this handler again with length 1, which enables and focuses
                // step2 if it is empty.
                string newText = e.NewTextValue.Substring(0, 1);
                step1.Text = newText;
                step2.Focus();
            }
        }

        void step2_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue != null && e.NewTextValue.Length == 1)
            {
                if (string.IsNullOrEmpty(step3.Text))
                {
                    step3.IsEnabled = true;
                    step3.Focus();
                }
            }
            else if (e.NewTextValue != null && e.NewTextValue.Length > 1)
            {
                string newText = e.NewTextValue.Substring(0, 1);
                step2.Text = newText;
                step3.Focus();
            }
            if (e.NewTextValue != null && e.NewTextValue.Length == 0)
            {
                // With the box empty, a further backspace on step2 is passed to
                // EntryBackspaceEventHandler2, which steps back into step1.
                step2.OnBackspace += new OTPCustomEntry.BackspaceEventHandler(EntryBackspaceEventHandler2);
            }
        }

        void step3_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue != null && e.NewTextValue.Length == 1)
            {
                if (string.IsNullOrEmpty(step4.Text))
                {
                    step4.IsEnabled = true;
                    step4.Focus();
                }
            }
            else if (e.NewTextValue != null && e.NewTextValue.Length > 1)
            {
                string newText = e.NewTextValue.Substring(0, 1);
                step3.Text = newText;
                step4.Focus();
            }
            if (e.NewTextValue != null && e.NewTextValue.Length == 0)
            {
                step3.OnBackspace += new OTPCustomEntry.BackspaceEventHandler(EntryBackspaceEventHandler3);
            }
        }

        void step4_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue != null && e.NewTextValue.Length == 1)
            {
                if (string.IsNullOrEmpty(step5.Text))
                {
                    step5.IsEnabled = true;
                    step5.Focus();
                }
            }
            else if (e.NewTextValue != null && e.NewTextValue.Length > 1)
            {
                string newText = e.NewTextValue.Substring(0, 1);
                step4.Text = newText;
                step5.Focus();
            }
            if (e.NewTextValue != null && e.NewTextValue.Length == 0)
            {
                step4.OnBackspace += new OTPCustomEntry.BackspaceEventHandler(EntryBackspaceEventHandler4);
            }
        }

        void step5_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue != null && e.NewTextValue.Length == 1)
            {
                if (string.IsNullOrEmpty(step6.Text))
                {
                    step6.IsEnabled = true;
                    step6.Focus();
                }
            }
            else if (e.NewTextValue != null && e.NewTextValue.Length > 1)
            {
                string newText = e.NewTextValue.Substring(0, 1);
                step5.Text = newText;
                step6.Focus();
            }

            if (e.NewTextValue != null && e.NewTextValue.Length == 0)
            {
                step5.OnBackspace += new OTPCustomEntry.BackspaceEventHandler(EntryBackspaceEventHandler5);
            }

        }

        public void step6_TextChanged(object sender, TextChangedEventArgs e)
        {
            // step6 is the last box, so it only trims its text and moves focus nowhere.
            if (e.NewTextValue != null && e.NewTextValue.Length > 1)
            {
                string newText = e.NewTextValue.Substring(0, 1);
                step6.Text = newText;
            }
            if (e.NewTextValue != null && e.NewTextValue.Length == 0)
            {
                step6.OnBackspace += new OTPCustomEntry.BackspaceEventHandler(EntryBackspaceEventHandler6);
            }
        }

        public void EntryBackspaceEventHandler2(object sender, EventArgs e)
        {
            // Focus moves before the clear so the cleared box is the one being edited; clearing
            // step1 raises step1_TextChanged with an empty value, which matches none of its
            // branches.
            step1.Focus();
            step1.Text = string.Empty;

        }

        public void EntryBackspaceEventHandler3(object sender, EventArgs e)
        {
            // Clearing step2 raises step2_TextChanged with empty text, which wires step2's
            // backspace to EntryBackspaceEventHandler2, so repeated backspaces keep walking back
            // toward step1.
            step2.Focus();
            step2.Text = string.Empty;

        }

        public void EntryBackspaceEventHandler4(object sender, EventArgs e)
        {
            step3.Focus();
            step3.Text = string.Empty;

        }

        public void EntryBackspaceEventHandler5(object sender, EventArgs e)
        {
            step4.Focus();
            step4.Text = string.Empty;

        }

        public void EntryBackspaceEventHandler6(object sender, EventArgs e)
        {
            step5.Focus();
            step5.Text = string.Empty;

        }
    }
}
