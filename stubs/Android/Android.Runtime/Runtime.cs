// Stand-in for Android.Runtime of Mono.Android (part of the Android host stand-in, stubs/Android):
// the binding attributes and the JNIEnv conversions, over the handle table of Java.Interop.JniHandles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name) { Name = name; }

        public RegisterAttribute (string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>
    /// Fixes up resource ids; the stand-in reads the R.txt that aapt wrote for the app into Ids.
    /// </summary>
    public static class ResourceIdManager
    {
        public static Dictionary<string, int> Ids { get; } = new Dictionary<string, int> ();

        public static void UpdateIdValues ()
        {
            string path = System.IO.Path.Combine (AppContext.BaseDirectory, "R.txt");
            if (Ids.Count > 0 || !System.IO.File.Exists (path))
                return;
            foreach (string line in System.IO.File.ReadAllLines (path)) {
                string[] parts = line.Split (' ');
                if (parts.Length == 4 && parts [0] == "int")
                    Ids [parts [1] + "/" + parts [2]] = Convert.ToInt32 (parts [3], 16);
            }
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Wraps a connector for Java; the stand-in calls it in the same thread, so it is the delegate itself.</summary>
        public static Delegate CreateDelegate (Delegate dlg)
        {
            // Mono.Android wraps the delegate so that an exception thrown inside it goes to its
            // unhandled-exception handling; this stub returns the delegate unchanged, so such an
            // exception reaches the caller directly.
            return dlg ?? throw new ArgumentNullException (nameof (dlg));
        }
    }

    public static class JNIEnv
    {
        static void Release (IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniHandles.Delete (handle);
        }

        public static string GetString (IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return null;
            string text = JniHandles.Get (value)?.ToString ();
            Release (value, transfer);
            return text;
        }

        public static IntPtr NewString (string text) => JniHandles.New (text);

        public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            var source = (Array) JniHandles.Get (array_ptr);
            Array copy = Array.CreateInstance (element_type, source.Length);
            Array.Copy (source, copy, source.Length);
            Release (array_ptr, transfer);
            return copy;
        }

        public static void CopyArray (string [] src, IntPtr dest)
        {
            var target = (string []) JniHandles.Get (dest);
            Array.Copy (src, target, Math.Min (src.Length, target.Length));
        }

        public static void CopyArray (IntPtr src, string [] dest)
        {
            var source = (string []) JniHandles.Get (src);
            Array.Copy (source, dest, Math.Min (source.Length, dest.Length));
        }

        public static IntPtr NewArray (string [] array) => array == null ? IntPtr.Zero : JniHandles.New (array.Clone ());

        public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : JniHandles.New (JniHandles.Get (value.Handle));

        public static void DeleteLocalRef (IntPtr handle) => JniHandles.Delete (handle);

        /// <summary>The Java-side value of a managed value: a peer's Java object, a string as itself.</summary>
        internal static object ToJava (object value) => value is IJavaObject peer ? JniHandles.Get (peer.Handle) : value;

        /// <summary>A Java-side value as the managed type T: a string, or the peer of a Java object.</summary>
        internal static T FromJava<T> (object value)
        {
            if (value == null || value is T same && !(value is string && typeof (T) != typeof (string)))
                return (T) value;
            if (typeof (T) == typeof (string))
                return (T) (object) value.ToString ();
            IntPtr handle = JniHandles.New (value);
            return (T) (object) typeof (Java.Lang.Object).GetMethod (nameof (Java.Lang.Object.GetObject), new [] { typeof (IntPtr), typeof (JniHandleOwnership) })
                .MakeGenericMethod (typeof (T)).Invoke (null, new object [] { handle, JniHandleOwnership.TransferLocalRef });
        }
    }

    /// <summary>A java.util.Map seen from C#; the stand-in copies it to and from a Java-side map.</summary>
    public class JavaDictionary
    {
        public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var map = (IDictionary) JniHandles.Get (handle);
            // The result is a Hashtable copy, so later changes to it never reach the Java-side
            // map, unlike Mono.Android, whose JavaDictionary wraps the map itself.
            var copy = new Hashtable ();
            foreach (DictionaryEntry e in map)
                copy [e.Key] = e.Value;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniHandles.Delete (handle);
            return copy;
        }

        public static IntPtr ToLocalJniHandle (IDictionary dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            var map = new Dictionary<object, object> ();
            foreach (DictionaryEntry e in dictionary)
                map [JNIEnv.ToJava (e.Key)] = JNIEnv.ToJava (e.Value);
            return JniHandles.New (map);
        }
    }

    public class JavaDictionary<K, V> : JavaDictionary
    {
        public static new IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var map = (IDictionary) JniHandles.Get (handle);
            // This is also a detached copy, with keys and values converted through FromJava,
            // rather than a live view of the Java map.
            var copy = new Dictionary<K, V> ();
            foreach (DictionaryEntry e in map)
                copy [JNIEnv.FromJava<K> (e.Key)] = JNIEnv.FromJava<V> (e.Value);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JniHandles.Delete (handle);
            return copy;
        }

        public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
        {
            if (dictionary == null)
                return IntPtr.Zero;
            return JniHandles.New (dictionary.ToDictionary (e => JNIEnv.ToJava (e.Key), e => JNIEnv.ToJava (e.Value)));
        }
    }
}
