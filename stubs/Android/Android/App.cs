// Stand-in for the Android activity, window and view classes of Mono.Android (part of the Android
// host stand-in, stubs/Android). The host creates an activity, calls OnCreate and delivers back
// presses; the activity's views are found by their ids.
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Runtime;

namespace Android.App
{
    [AttributeUsage (AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        readonly Dictionary<int, Android.Views.View> views = new Dictionary<int, Android.Views.View> ();

        public Activity () { }

        public Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        public virtual Android.Views.Window Window { get; } = new Android.Views.Window ();

        public Application Application => (Application) Application.Context;

        public override Android.Content.Context ApplicationContext => Application;

        public bool IsFinishing { get; private set; }

        /// <summary>The activity the host shows.</summary>
        public static Activity Current { get; private set; }

        /// <summary>The host creates the activity.</summary>
        public void Create (Android.OS.Bundle savedInstanceState) => OnCreate (savedInstanceState);

        protected virtual void OnCreate (Android.OS.Bundle savedInstanceState)
        {
            Current = this;
        }

        /// <summary>The host delivers the player's answer to a permission request; Android's own activity keeps nothing of it.</summary>
        public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults)
        {
        }

        /// <summary>The default back action: the activity finishes and the host closes it.</summary>
        public virtual void OnBackPressed ()
        {
            IsFinishing = true;
        }

        public T FindViewById<T> (int id) where T : Android.Views.View
        {
            return views.TryGetValue (id, out Android.Views.View view) ? view as T : null;
        }

        /// <summary>Puts a view in the activity's content, under its id.</summary>
        public void AddView (Android.Views.View view)
        {
            views [view.Id] = view;
        }

    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color (int argb) { ToArgb = argb; }

        public int ToArgb { get; }

        public static Color Argb (int alpha, int red, int green, int blue) => new Color ((alpha & 0xff) << 24 | (red & 0xff) << 16 | (green & 0xff) << 8 | (blue & 0xff));

        public override string ToString () => $"#{ToArgb:X8}";
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        static int nextId = 0x7f0a0000;

        /// <summary>A view's id; a new view gets a fresh one, as View.generateViewId gives.</summary>
        public int Id { get; set; } = ++nextId;
    }

    public class Window : Java.Lang.Object
    {
        public Android.Graphics.Color StatusBarColor { get; private set; }

        public virtual void SetStatusBarColor (Android.Graphics.Color color)
        {
            StatusBarColor = color;
        }
    }
}

namespace Android.Widget
{
    public class AbsoluteLayout : Android.Views.View
    {
    }
}
