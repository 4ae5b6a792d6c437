// Stand-in for the JVM's method dispatch (part of the Android host stand-in, stubs/Android).
// Java classes are the C# classes marked [JavaClass("jni/type/Name")] (JavaSide/); a member is
// reached by its Java name, and its arguments are read by the JNI signature of "name.signature".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    [AttributeUsage (AttributeTargets.Class)]
    internal sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute (string name) { Name = name; }
        public string Name { get; }
    }

    internal static unsafe class JavaVM
    {
        static readonly Dictionary<string, Type> classes = typeof (JavaVM).Assembly.GetTypes ()
            .Where (t => t.GetCustomAttribute<JavaClassAttribute> () != null)
            .ToDictionary (t => t.GetCustomAttribute<JavaClassAttribute> ().Name);

        public static Type FindClass (string jniName)
        {
            if (classes.TryGetValue (jniName, out Type type))
                return type;
            // A JVM raises an actual Java error of this name; this stub throws an
            // InvalidOperationException whose message merely starts with it. The same holds for
            // NoSuchMethodError, NoSuchFieldError and AbstractMethodError below.
            throw new InvalidOperationException ("java.lang.NoClassDefFoundError: " + jniName);
        }

        /// <summary>Splits "(ZLjava/lang/String;[I)V" into its parameter types and its return type.</summary>
        public static List<string> ParseSignature (string signature, out string returnType)
        {
            var types = new List<string> ();
            int i = signature.IndexOf ('(') + 1;
            while (signature [i] != ')') {
                int start = i;
                while (signature [i] == '[')
                    i++;
                i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
                types.Add (signature.Substring (start, i - start));
            }
            returnType = signature.Substring (i + 1);
            return types;
        }

        static object [] Decode (List<string> types, JniArgumentValue* args)
        {
            var values = new object [types.Count];
            for (int i = 0; i < types.Count; i++) {
                values [i] = types [i] [0] switch {
                    'Z' => args [i].z != 0,
                    'B' or 'C' or 'S' or 'I' => args [i].i,
                    'J' => args [i].j,
                    'F' => args [i].f,
                    'D' => args [i].d,
                    _ => JniHandles.Get (args [i].l),
                };
            }
            return values;
        }

        static MethodBase Pick (IEnumerable<MethodBase> candidates, object [] values, string what)
        {
            foreach (MethodBase m in candidates) {
                ParameterInfo [] ps = m.GetParameters ();
                if (ps.Length == values.Length && ps.Select ((p, i) => values [i] == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType (values [i])).All (ok => ok))
                    return m;
            }
            throw new InvalidOperationException ("java.lang.NoSuchMethodError: " + what);
        }

        /// <summary>Runs a Java method: static when target is null.</summary>
        public static object Invoke (Type type, object target, string encodedMember, JniArgumentValue* args)
        {
            int dot = encodedMember.IndexOf ('.');
            string name = encodedMember.Substring (0, dot);
            object [] values = Decode (ParseSignature (encodedMember.Substring (dot + 1), out _), args);
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            MethodBase method = Pick (type.GetMethods (flags).Where (m => m.Name == name), values, type.Name + "." + encodedMember);
            try {
                return method.Invoke (target, values);
            } catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        public static object New (Type type, string signature, JniArgumentValue* args)
        {
            object [] values = Decode (ParseSignature (signature, out _), args);
            return ((ConstructorInfo) Pick (type.GetConstructors (), values, type.Name + ".<init>" + signature)).Invoke (values);
        }

        static MemberInfo Field (Type type, string encodedMember, BindingFlags flags)
        {
            string name = encodedMember.Substring (0, encodedMember.IndexOf ('.'));
            return (MemberInfo) type.GetField (name, flags | BindingFlags.Public) ?? type.GetProperty (name, flags | BindingFlags.Public)
                ?? throw new InvalidOperationException ("java.lang.NoSuchFieldError: " + type.Name + "." + encodedMember);
        }

        public static object GetField (Type type, object target, string encodedMember)
        {
            MemberInfo f = Field (type, encodedMember, target == null ? BindingFlags.Static : BindingFlags.Instance);
            return f is FieldInfo fi ? fi.GetValue (target) : ((PropertyInfo) f).GetValue (target);
        }

        public static void SetField (Type type, object target, string encodedMember, object value)
        {
            MemberInfo f = Field (type, encodedMember, target == null ? BindingFlags.Static : BindingFlags.Instance);
            if (f is FieldInfo fi)
                fi.SetValue (target, value);
            else
                ((PropertyInfo) f).SetValue (target, value);
        }

        /// <summary>
        /// Java calling a method of an object it holds. A managed peer is reached the way Android
        /// reaches it: through the connector that its [Register(name, signature, connector)] names.
        /// </summary>
        public static object Call (object target, string name, string signature, params object [] values)
        {
            if (target is IJavaObject peer) {
                MethodInfo registered = peer.GetType ().GetInterfaces ().Append (peer.GetType ())
                    .SelectMany (t => t.GetMethods ())
                    .FirstOrDefault (m => m.GetCustomAttribute<RegisterAttribute> () is RegisterAttribute r && r.Name == name && r.Signature == signature)
                    ?? throw new InvalidOperationException ("java.lang.AbstractMethodError: " + name + signature);
                string [] connector = registered.GetCustomAttribute<RegisterAttribute> ().Connector.Split (':');
                Type holder = connector.Length > 1 ? Type.GetType (connector [1], true) : registered.DeclaringType;
                var handler = (Delegate) holder.GetMethod (connector [0], BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke (null, null);
                List<string> types = ParseSignature (signature, out string returnType);
                var handles = new List<IntPtr> { JniHandles.New (peer) };
                // Android hands a connector's handler a real JNIEnv pointer as its first argument;
                // here it is IntPtr.Zero, so a handler that uses its env argument gets nothing
                // usable.
                var arguments = new List<object> { IntPtr.Zero, handles [0] };
                for (int i = 0; i < types.Count; i++) {
                    if (types [i] [0] == 'L' || types [i] [0] == '[') {
                        handles.Add (JniHandles.New (values [i]));
                        arguments.Add (handles [handles.Count - 1]);
                    } else
                        arguments.Add (values [i]);
                }
                try {
                    object result = handler.DynamicInvoke (arguments.ToArray ());
                    return returnType [0] == 'L' || returnType [0] == '[' ? JniHandles.Get ((IntPtr) result) : result;
                } finally {
                    handles.ForEach (JniHandles.Delete);
                }
            }
            MethodBase method = Pick (target.GetType ().GetMethods ().Where (m => m.Name == name), values, name + signature);
            return method.Invoke (target, values);
        }
    }
}
