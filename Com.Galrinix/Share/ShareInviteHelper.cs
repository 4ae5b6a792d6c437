/*
 * Exposes a default constructor and two static Java helpers through JNI. GenerateInviteUrl passes
 * a Context handle and wraps the returned Java object as a LinkGenerator. LogInvite converts a
 * string and a string dictionary into Java local references, calls the static method, then frees
 * those references in a finally block. The class holds no state beyond its peer handle.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Galrinix.Share {
	/// <summary>
	/// Managed wrapper for the Java class com/galrinix/share/ShareInviteHelper. DoNotGenerateAcw
	/// means no Java callable wrapper is generated, so the Java class must already exist at
	/// runtime.
	/// </summary>
	[Register ("com/galrinix/share/ShareInviteHelper", DoNotGenerateAcw=true)]
	public class ShareInviteHelper : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/share/ShareInviteHelper", typeof (ShareInviteHelper));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ShareInviteHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The empty connector means this constructor cannot be overridden from Java.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ShareInviteHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// A handle is already present when a subclass or the runtime has attached one, and
			// creating a second Java object would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// GetType is passed so a managed subclass is created as its own Java type. SetHandle
			// runs between the start and finish calls so the managed peer is registered before
			// FinishCreateInstance completes construction.
			var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		[Register ("generateInviteUrl", "(Landroid/content/Context;)Lcom/galrinix/share/LinkGenerator;", "")]
		public static unsafe LinkGenerator GenerateInviteUrl (Android.Content.Context p0)
		{
			const string methodId = "generateInviteUrl.(Landroid/content/Context;)Lcom/galrinix/share/LinkGenerator;";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				var result = _members.StaticMethods.InvokeObjectMethod (methodId, args);
				// TransferLocalRef gives the wrapper ownership of the returned local reference.
				return Java.Lang.Object.GetObject<LinkGenerator> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("logInvite", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;)V", "")]
		public static unsafe void LogInvite (Android.Content.Context p0, string p1, IDictionary<string, string> p2)
		{
			const string methodId = "logInvite.(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr nativeChannel = JNIEnv.NewString (p1);
			// Builds a Java Map from the managed dictionary as a local reference for the call.
			IntPtr nativeParams = JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				args [1] = new JniArgumentValue (nativeChannel);
				args [2] = new JniArgumentValue (nativeParams);
				_members.StaticMethods.InvokeVoidMethod (methodId, args);
			} finally {
				// Both local references are freed even if the Java call throws, and KeepAlive
				// keeps p0 and p2 reachable until the call has returned.
				JNIEnv.DeleteLocalRef (nativeChannel);
				JNIEnv.DeleteLocalRef (nativeParams);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}
	}
}
