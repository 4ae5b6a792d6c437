/*
 * Binding converters that turn a bool into its negation, a color, a keyboard or a grid row height,
 * and map those values back to a bool. Each Convert treats null or any non-bool value as false, so
 * an unset binding gets the false-side result.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PLEE.Converters
{
    public class NotConverter : IValueConverter
    {
        /// <summary>
        /// Both directions negate, so a null or non-bool value becomes true whichever way it flows.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool b && b);
    }

    public class BoolToColorConverter : IValueConverter
    {
        public Color TrueColor { get; set; }
        public Color FalseColor { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is bool b && b ? TrueColor : FalseColor;
        /// <summary>
        /// Only a color equal to TrueColor maps back to true; FalseColor or any other color gives
        /// false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value is Color c && c == TrueColor;
    }

    /// <summary>
    /// The keypad of a login field: numeric when the flag is set, otherwise the default keyboard.
    /// </summary>
    public class IsKeyboardDefaultConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is bool b && b ? Keyboard.Numeric : Keyboard.Default;
        /// <summary>
        /// Only the numeric keyboard maps back to true; null or any other keyboard gives false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value as Keyboard == Keyboard.Numeric;
    }

    /// <summary>
    /// The height of a row that shows only when the flag is set.
    /// </summary>
    public class PlaceHolderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is bool b && b ? GridLength.Auto : new GridLength(0);
        /// <summary>
        /// Only an Auto height maps back to true; a zero, pixel or star height gives false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value is GridLength g && g.IsAuto;
    }
}
