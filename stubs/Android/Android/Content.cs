// Stand-in for Android.App and Android.Content of Mono.Android (part of the Android host stand-in,
// stubs/Android): the application and its contexts, as managed peers that Java code can hold.
using System;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        protected Context () { }

        protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        /// <summary>The package name the host gave the app.</summary>
        public virtual string PackageName => GetType ().Namespace;

        public virtual Context ApplicationContext => Android.App.Application.Context;
    }

    public class Intent : Java.Lang.Object
    {
        public Intent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}

namespace Android.App
{
    /// <summary>The process's application object; the host makes one before the first activity.</summary>
    public class Application : Android.Content.Context
    {
        static Application current;

        public Application (string packageName)
        {
            this.packageName = packageName;
        }

        readonly string packageName;

        public override string PackageName => packageName;

        public override Android.Content.Context ApplicationContext => this;

        /// <summary>The running application, made on first use when no host has made one.</summary>
        public static Android.Content.Context Context => current ??= new Application ("com.calvavio.droid");

    }
}
