using System;
using System.IO;

// The launcher: it does Android's part. It creates the app's activity on the phone stand-in and
// hands it the player's input from stdin; the phone prints the screen after each line.
// The app's files (its properties) are kept in CALVAVIO_DATA, by default ~/.calvavio-phone.
Xamarin.Forms.Forms.DataDirectory = Environment.GetEnvironmentVariable("CALVAVIO_DATA")
    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".calvavio-phone");
new Android.Phone(new CalvaVio.Droid.MainActivity()).Run(Console.In, Console.Out);
