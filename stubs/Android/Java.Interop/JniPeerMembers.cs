// Stand-in for Java.Interop's member tables (part of the Android host stand-in, stubs/Android).
// Each call names a Java member as "name.signature" and reaches the Java-side class (JavaSide/)
// whose JNI type name the table was made with, through the handle table of JniHandles.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }

    public enum JniObjectReferenceType
    {
        Invalid,
        Local,
        Global,
        WeakGlobal,
    }

    public struct JniObjectReference
    {
        public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
            Type = handle == IntPtr.Zero ? JniObjectReferenceType.Invalid : (type == JniObjectReferenceType.Invalid ? JniObjectReferenceType.Local : type);
        }

        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
    }

    /// <summary>One JNI argument: a jboolean, jint, jlong, jfloat, jdouble or jobject.</summary>
    [StructLayout (LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset (0)] internal byte z;
        [FieldOffset (0)] internal int i;
        [FieldOffset (0)] internal long j;
        [FieldOffset (0)] internal float f;
        [FieldOffset (0)] internal double d;
        [FieldOffset (0)] internal IntPtr l;

        /// <summary>
        /// Java.Interop also gives JniArgumentValue constructors for sbyte, char, short,
        /// JniObjectReference and IJavaPeerable; only these six exist here. JavaVM.Decode therefore
        /// reads byte, char and short arguments through the int field.
        /// </summary>
        public JniArgumentValue (bool value) : this () { z = value ? (byte) 1 : (byte) 0; }
        public JniArgumentValue (int value) : this () { i = value; }
        public JniArgumentValue (long value) : this () { j = value; }
        public JniArgumentValue (float value) : this () { f = value; }
        public JniArgumentValue (double value) : this () { d = value; }
        public JniArgumentValue (IntPtr value) : this () { l = value; }
    }

    /// <summary>A Java class; its reference is a handle to the class name in the handle table.</summary>
    public sealed class JniType
    {
        readonly Lazy<IntPtr> reference;

        /// <summary>
        /// Java.Interop's JniType constructor looks the class up through JNI and fails on an
        /// unknown name. This one checks nothing, so an unknown name fails only at the first member
        /// call, through JavaVM.FindClass.
        /// </summary>
        public JniType (string name)
        {
            Name = name;
            reference = new Lazy<IntPtr> (() => JniHandles.New (this));
        }

        public string Name { get; }
        public JniObjectReference PeerReference => new JniObjectReference (reference.Value, JniObjectReferenceType.Global);
        public override string ToString () => Name;
    }

    public class JniPeerMembers
    {
        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType (jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods (this);
            StaticMethods = new JniStaticMethods (this);
            InstanceFields = new JniInstanceFields (this);
            StaticFields = new JniStaticFields (this);
        }

        public string JniPeerTypeName { get; }
        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        Type JavaClass => JavaVM.FindClass (JniPeerTypeName);

        static object Target (IJavaPeerable self) => JniHandles.Get (self.PeerReference.Handle);

        static JniObjectReference Local (object value) => new JniObjectReference (JniHandles.New (value));

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

            /// <summary>
            /// The declaringType argument is ignored, and the Java-side constructor runs at once.
            /// Java.Interop may instead only allocate the object here and run the constructor later
            /// in FinishCreateInstance.
            /// </summary>
            public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                return Local (JavaVM.New (members.JavaClass, constructorSignature, parameters));
            }

            /// <summary>Binds the new Java object to its managed peer, so Java hands back the same peer.</summary>
            public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                JniHandles.Peers.AddOrUpdate (Target (self), (Android.Runtime.IJavaObject) self);
            }

            object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                object target = Target (self);
                return JavaVM.Invoke (target.GetType (), target, encodedMember, parameters);
            }

            public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Local (Invoke (encodedMember, self, parameters));
            public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Local (Invoke (encodedMember, self, parameters));
            public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters);
            public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
            public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
            public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

            public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => Local (JavaVM.Invoke (members.JavaClass, null, encodedMember, parameters));
            public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => JavaVM.Invoke (members.JavaClass, null, encodedMember, parameters);
        }

        public sealed class JniInstanceFields
        {
            /// <summary>
            /// The members argument is ignored. Fields are looked up on the runtime type of the
            /// object the handle names, not on the class the table was made with.
            /// </summary>
            internal JniInstanceFields (JniPeerMembers members) { }

            public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self)
            {
                object target = Target (self);
                return Local (JavaVM.GetField (target.GetType (), target, encodedMember));
            }

            public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value)
            {
                object target = Target (self);
                JavaVM.SetField (target.GetType (), target, encodedMember, JniHandles.Get (value.Handle));
            }
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields (JniPeerMembers members) { this.members = members; }

            public JniObjectReference GetObjectValue (string encodedMember) => Local (JavaVM.GetField (members.JavaClass, null, encodedMember));
            public void SetValue (string encodedMember, JniObjectReference value) => JavaVM.SetField (members.JavaClass, null, encodedMember, JniHandles.Get (value.Handle));
        }
    }

    /// <summary>The member table Xamarin.Android's bindings create.</summary>
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
    }
}
