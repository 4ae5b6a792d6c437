// Stand-in for Java.Lang, Java.IO, Java.Net and Javax.Net.Ssl of Mono.Android (part of the Android
// host stand-in, stubs/Android). A Java.Lang.Object is a managed peer: its Handle names its Java
// object in the handle table; one made in C# is its own Java object.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        /// <summary>A managed object that Java can hold, like a Java callable wrapper.</summary>
        public Object ()
        {
            SetHandle (JniHandles.New (this), JniHandleOwnership.TransferLocalRef);
        }

        public Object (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle (handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference (Handle);

        public virtual JniPeerMembers JniPeerMembers => null;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType ();

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            object target = JniHandles.Get (value);
            Handle = transfer == JniHandleOwnership.DoNotTransfer ? JniHandles.New (target) : value;
            if (!(target is string) && target != this)
                JniHandles.Peers.AddOrUpdate (target, this);
        }

        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            object target = JniHandles.Get (handle);
            IJavaObject peer = target as IJavaObject;
            if (peer == null && !(target is string))
                JniHandles.Peers.TryGetValue (target, out peer);
            if (peer is T existing) {
                if (transfer != JniHandleOwnership.DoNotTransfer)
                    JniHandles.Delete (handle);
                return existing;
            }
            Type type = typeof (T);
            if (type.IsAbstract || type.IsInterface)
                type = type.Assembly.GetType (type.FullName + "Invoker")
                    ?? throw new InvalidCastException ($"no invoker for {type.FullName}");
            return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
        }

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T> (handle, transfer);
        }

        /// <summary>Java's toString() of the Java object behind a peer.</summary>
        public override string ToString ()
        {
            object target = Handle == IntPtr.Zero ? null : JniHandles.Get (Handle);
            return target == null || target == this ? base.ToString () : target.ToString ();
        }

        /// <summary>
        /// Gives a plain Java.Lang.Object whose handle names the string, where Mono.Android gives a
        /// Java.Lang.String.
        /// </summary>
        public static implicit operator Object (string value) => value == null ? null : new Object (JniHandles.New (value), JniHandleOwnership.TransferLocalRef);

        public void Dispose ()
        {
            if (Handle != IntPtr.Zero)
                JniHandles.Delete (Handle);
            Handle = IntPtr.Zero;
        }
    }

    public interface IRunnable : IJavaObject
    {
        void Run ();
    }

    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        /// <summary>
        /// The transfer argument is ignored here: the handle is kept as given even for
        /// DoNotTransfer, where Mono.Android takes its own reference in that case. The message is
        /// the .NET ToString of the object the handle names, not Java's getMessage().
        /// </summary>
        public Throwable (IntPtr handle, JniHandleOwnership transfer) : base (handle == IntPtr.Zero ? null : JniHandles.Get (handle)?.ToString ())
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
        public JniObjectReference PeerReference => new JniObjectReference (Handle);
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType ();

        public void Dispose () => JniHandles.Delete (Handle);
    }

    public class Exception : Throwable
    {
        protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        protected IOException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}

namespace Java.Net
{
    public sealed class URI : Java.Lang.Object
    {
        public URI (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Javax.Net.Ssl
{
    public abstract class HttpsURLConnection : Java.Lang.Object
    {
        protected HttpsURLConnection (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
