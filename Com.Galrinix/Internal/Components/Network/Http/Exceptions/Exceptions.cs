/*
 * Declares managed peers for two Java IOException subclasses, HttpException and ParsingException,
 * so these Java exceptions keep their own types when wrapped in managed code and can be caught by
 * type. Each class keeps its own peer table and reports its own Java class and managed type to the
 * base class. Neither declares a public constructor, so instances come from wrapping existing Java
 * objects or from subclasses.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Java.IO;

namespace Com.Galrinix.Internal.Components.Network.Http.Exceptions
{
    /// <summary>
    /// DoNotGenerateAcw means no Java wrapper is generated, so the Java class must already exist in
    /// the app at runtime.
    /// </summary>
    [Register ("com/galrinix/internal/components/network/http/exceptions/HttpException", DoNotGenerateAcw = true)]
    public class HttpException : IOException
    {
        /// <summary>
        /// This table is keyed to this type, so member lookups made through this binding level
        /// resolve against the HttpException Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/internal/components/network/http/exceptions/HttpException", typeof (HttpException));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The only constructor takes an existing handle; transfer states whether this wrapper
        /// takes ownership of it.
        /// </summary>
        protected HttpException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}

namespace Com.Galrinix.Internal.Components.Network.Http.Exceptions
{
    /// <summary>
    /// Has the same shape as HttpException but binds a different Java class with its own peer
    /// table; the two are unrelated apart from sharing IOException as a base.
    /// </summary>
    [Register ("com/galrinix/internal/components/network/http/exceptions/ParsingException", DoNotGenerateAcw = true)]
    public class ParsingException : IOException
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/internal/components/network/http/exceptions/ParsingException", typeof (ParsingException));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected ParsingException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
