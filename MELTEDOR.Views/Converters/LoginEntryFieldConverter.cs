/*
 * Maps a bool binding value to one of two entry-field views: null or true gives the account-number
 * fields, and false gives the email fields.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace MELTEDOR.Views.Converters
{
	public class LoginEntryFieldConverter : IValueConverter
	{
		/// <summary>
		/// Each converter instance builds both views once and returns those same objects on every
		/// call.
		/// </summary>
		AcctNumberEntryFields acctNumberControlTemplate = new AcctNumberEntryFields();
		EmailEntryFields emailEntryControlTemplate = new EmailEntryFields();

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return acctNumberControlTemplate;
			else if ((bool)value == true)
				return acctNumberControlTemplate;
			else
				return emailEntryControlTemplate;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
