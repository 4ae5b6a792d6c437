// Stand-in for the device services of Mono.Android (part of the Android host stand-in,
// stubs/Android): the log, the location service and the soft keyboard.
using System;
using System.IO;

namespace Android.Util
{
    /// <summary>The log (logcat): lines go to logcat.txt in the app's data folder.</summary>
    public static class Log
    {
        static readonly object Gate = new object();

        static void Write(char level, string tag, string msg)
        {
            lock (Gate)
            {
                Directory.CreateDirectory(Xamarin.Forms.Forms.DataDirectory);
                File.AppendAllText(Path.Combine(Xamarin.Forms.Forms.DataDirectory, "logcat.txt"), $"{DateTime.Now:MM-dd HH:mm:ss.fff} {level}/{tag}: {msg}{Environment.NewLine}");
            }
        }

        public static void Debug(string tag, string msg) => Write('D', tag, msg);
        public static void Warn(string tag, string msg) => Write('W', tag, msg);
        public static void Error(string tag, string msg) => Write('E', tag, msg);
    }
}

namespace Android.Locations
{
    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    /// <summary>
    /// The phone's location service: on or off, and where the phone is (by default the position in
    /// CALVAVIO_PHONE_POSITION, "latitude,longitude", else Atlantic City).
    /// </summary>
    public sealed class LocationManager
    {
        public static LocationManager Instance { get; } = new LocationManager();

        LocationManager()
        {
            string[] position = (Environment.GetEnvironmentVariable("CALVAVIO_PHONE_POSITION") ?? "39.3643,-74.4229").Split(',');
            Position = new Location(double.Parse(position[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(position[1], System.Globalization.CultureInfo.InvariantCulture));
        }

        public bool IsEnabled { get; set; } = true;

        public Location Position { get; set; }

        public bool IsProviderEnabled(string provider) => IsEnabled;

        public Location GetLastKnownLocation(string provider) => IsEnabled ? Position : null;
    }
}

namespace Android.Views.InputMethods
{
    /// <summary>The soft keyboard: shown while a field has focus, until the app hides it.</summary>
    public sealed class InputMethodManager
    {
        public static InputMethodManager Instance { get; } = new InputMethodManager();

        public bool IsAcceptingText { get; private set; }

        public void ShowSoftInput() => IsAcceptingText = true;

        public bool HideSoftInputFromWindow() => !(IsAcceptingText = false);
    }
}
