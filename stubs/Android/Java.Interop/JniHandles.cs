// Stand-in for the JVM's reference table (part of the Android host stand-in, stubs/Android).
// There is no JVM here: a "Java object" is a C# object (a string, an array, a map, a Java-side class
// from JavaSide/, or a managed peer), and a JNI handle is a number that names one in this table.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Java.Interop
{
    internal static class JniHandles
    {
        static readonly object gate = new object ();
        static readonly Dictionary<long, object> table = new Dictionary<long, object> ();
        static long next;

        /// <summary>Managed peers of Java-side objects, so that one Java object keeps one peer.</summary>
        internal static readonly ConditionalWeakTable<object, Android.Runtime.IJavaObject> Peers = new ConditionalWeakTable<object, Android.Runtime.IJavaObject> ();

        public static IntPtr New (object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate) {
                long handle = ++next;
                table [handle] = value;
                return new IntPtr (handle);
            }
        }

        public static object Get (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate) {
                if (table.TryGetValue (handle.ToInt64 (), out object value))
                    return value;
            }
            throw new InvalidOperationException ($"JNI ERROR: invalid reference 0x{handle.ToInt64 ():x}");
        }

        public static void Delete (IntPtr handle)
        {
            lock (gate)
                table.Remove (handle.ToInt64 ());
        }
    }
}
