/*
 * Binds a Java abstract class so that Java code can call into managed overrides, and managed code
 * can read Java fields and call Java methods. Each overridable Java method is registered with the
 * name of a static handler method. That handler builds a marshalling delegate once, caches it in a
 * static field, and the delegate's n_ callback wraps the raw JNI handles as managed objects before
 * calling the override. Fields and non-overridable methods are reached through the shared _members
 * table using "name.signature" strings. AnInvoker supplies concrete bodies for the abstract
 * members that forward each call back to the Java object's own implementation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Javax.Net.Ssl;

namespace Com.Galrinix.Internal {
	[Register ("com/galrinix/internal/an", DoNotGenerateAcw=true)]
	public abstract class An : Java.Lang.Object, Java.Lang.IRunnable {
		/// <summary>
		/// Member lookups below go through this table by "name.signature" string, so a mistyped
		/// name or signature fails only when that member is first used at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/internal/an", typeof (An));

		/// <summary>
		/// Each delegate starts null, is created the first time its Get...Handler method runs, and
		/// is reused on every later request.
		/// </summary>
		static Delegate cb_AFInAppEventParameterName_Ljavax_net_ssl_HttpsURLConnection_;
		static Delegate cb_run;
		static Delegate cb_valueOf;
		static Delegate cb_valueOf_Ljava_lang_String_;
		static Delegate cb_values;

		[Register ("AFInAppEventType")]
		protected static string AFInAppEventType {
			get {
				const string fieldId = "AFInAppEventType.Ljava/lang/String;";
				var value = _members.StaticFields.GetObjectValue (fieldId);
				// TransferLocalRef lets GetString release the local reference returned by
				// GetObjectValue once the Java string has been converted.
				return JNIEnv.GetString (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string fieldId = "AFInAppEventType.Ljava/lang/String;";
				// NewString creates a local reference. The finally block deletes it even if
				// SetValue throws, so repeated writes do not pile up entries in the JNI local
				// reference table.
				IntPtr nativeValue = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (fieldId, new JniObjectReference (nativeValue));
				} finally {
					JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		[Register ("AFVersionDeclaration")]
		public IDictionary AFVersionDeclaration {
			// TransferLocalRef hands the map's local reference to the returned dictionary wrapper,
			// so the getter keeps no reference of its own.
			get { return JavaDictionary.FromJniHandle(_members.InstanceFields.GetObjectValue ("AFVersionDeclaration.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef); }

			set {
				// The local handle is only needed for the SetValue call. Once stored, the Java
				// field keeps the map reachable, so deleting the local reference afterwards is
				// correct.
				IntPtr ptrValue = JavaDictionary.ToLocalJniHandle(value);
				try {
					_members.InstanceFields.SetValue ("AFVersionDeclaration.Ljava/util/Map;", this, new JniObjectReference (ptrValue));
				} finally {
					JNIEnv.DeleteLocalRef (ptrValue);
				}
			}
		}

		[Register ("GalriNix2dXConversionCallback")]
		public string GalriNix2dXConversionCallback {
			get {
				const string fieldId = "GalriNix2dXConversionCallback.Ljava/lang/String;";
				var value = _members.InstanceFields.GetObjectValue (fieldId, this);
				return JNIEnv.GetString (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string fieldId = "GalriNix2dXConversionCallback.Ljava/lang/String;";
				IntPtr nativeValue = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (fieldId, this, new JniObjectReference (nativeValue));
				} finally {
					JNIEnv.DeleteLocalRef (nativeValue);
				}
			}
		}

		internal static IntPtr class_ref {
			// This is the JNI class handle for the Java class, shared by every instance.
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

		/// <summary>
		/// Used when wrapping an existing Java object; transfer tells the base class whether it now
		/// owns javaReference or must leave it to its current owner.
		/// </summary>
		protected An (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate GetAFInAppEventParameterName_Ljavax_net_ssl_HttpsURLConnection_Handler ()
		{
			if (cb_AFInAppEventParameterName_Ljavax_net_ssl_HttpsURLConnection_ == null)
				cb_AFInAppEventParameterName_Ljavax_net_ssl_HttpsURLConnection_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AFInAppEventParameterName_Ljavax_net_ssl_HttpsURLConnection_));
			return cb_AFInAppEventParameterName_Ljavax_net_ssl_HttpsURLConnection_;
		}

		/// <summary>
		/// Java calls this when it invokes the method on an object that has a managed subclass.
		/// DoNotTransfer is used because both handles are borrowed from the Java caller's frame and
		/// must not be released here.
		/// </summary>
		static void n_AFInAppEventParameterName_Ljavax_net_ssl_HttpsURLConnection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var self = Java.Lang.Object.GetObject<An> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var connection = Java.Lang.Object.GetObject<HttpsURLConnection> (native_p0, JniHandleOwnership.DoNotTransfer);
			self.AFInAppEventParameterName (connection);
		}

		[Register ("AFInAppEventParameterName", "(Ljavax/net/ssl/HttpsURLConnection;)V", "GetAFInAppEventParameterName_Ljavax_net_ssl_HttpsURLConnection_Handler")]
		public abstract void AFInAppEventParameterName (HttpsURLConnection p0);

		/// <summary>
		/// The empty connector means Java cannot route this method to a managed override.
		/// InvokeNonvirtualVoidMethod always runs this class's Java implementation.
		/// </summary>
		[Register ("AFKeystoreWrapper", "(Ljavax/net/ssl/HttpsURLConnection;[Ljava/lang/String;)V", "")]
		protected unsafe void AFKeystoreWrapper (HttpsURLConnection p0, params string[] p1)
		{
			const string methodId = "AFKeystoreWrapper.(Ljavax/net/ssl/HttpsURLConnection;[Ljava/lang/String;)V";
			// The managed strings are copied into a new Java String array passed as a local
			// reference.
			IntPtr nativeArray = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				args [1] = new JniArgumentValue (nativeArray);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (methodId, this, args);
			} finally {
				// CopyArray writes any elements Java replaced back into p1 before the array
				// reference is freed. Both steps run only when p1 is not null.
				if (p1 != null) {
					JNIEnv.CopyArray (nativeArray, p1);
					JNIEnv.DeleteLocalRef (nativeArray);
				}
				// Keeps both arguments reachable until the Java call has returned, so a finalizer
				// cannot release their handles mid-call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Run));
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<An> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Run ();
		}

		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// Virtual dispatch means a Java subclass's run override executes rather than this
			// class's body.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("run.()V", this, null);
		}

		static Delegate GetValueOfHandler ()
		{
			if (cb_valueOf == null)
				cb_valueOf = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ValueOf));
			return cb_valueOf;
		}

		static void n_ValueOf (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<An> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.ValueOf ();
		}

		[Register ("valueOf", "()V", "GetValueOfHandler")]
		public abstract void ValueOf ();

		static Delegate GetValueOf_Ljava_lang_String_Handler ()
		{
			if (cb_valueOf_Ljava_lang_String_ == null)
				cb_valueOf_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ValueOf_Ljava_lang_String_));
			return cb_valueOf_Ljava_lang_String_;
		}

		static void n_ValueOf_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var self = Java.Lang.Object.GetObject<An> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string argument belongs to the Java caller, so it is converted without taking
			// ownership.
			string text = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			self.ValueOf (text);
		}

		[Register ("valueOf", "(Ljava/lang/String;)V", "GetValueOf_Ljava_lang_String_Handler")]
		public abstract void ValueOf (string p0);

		static Delegate GetValuesHandler ()
		{
			if (cb_values == null)
				cb_values = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Values));
			return cb_values;
		}

		static IntPtr n_Values (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<An> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new string is returned to Java as a local reference, which the JNI frame frees
			// when this native call returns.
			return JNIEnv.NewString (self.Values ());
		}

		[Register ("values", "()Ljava/lang/String;", "GetValuesHandler")]
		public abstract string Values ();
	}

	/// <summary>
	/// Shares the Java class name with An but has its own peer table, so ThresholdType reports
	/// AnInvoker instead of the abstract type.
	/// </summary>
	[Register ("com/galrinix/internal/an", DoNotGenerateAcw=true)]
	internal class AnInvoker : An {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/internal/an", typeof (AnInvoker));

		public AnInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("AFInAppEventParameterName", "(Ljavax/net/ssl/HttpsURLConnection;)V", "GetAFInAppEventParameterName_Ljavax_net_ssl_HttpsURLConnection_Handler")]
		public override unsafe void AFInAppEventParameterName (HttpsURLConnection p0)
		{
			const string methodId = "AFInAppEventParameterName.(Ljavax/net/ssl/HttpsURLConnection;)V";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// Abstract dispatch looks the method up on the Java object's runtime class,
				// reaching whichever Java implementation it actually has.
				_members.InstanceMethods.InvokeAbstractVoidMethod (methodId, this, args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("valueOf", "()V", "GetValueOfHandler")]
		public override unsafe void ValueOf ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("valueOf.()V", this, null);
		}

		[Register ("valueOf", "(Ljava/lang/String;)V", "GetValueOf_Ljava_lang_String_Handler")]
		public override unsafe void ValueOf (string p0)
		{
			const string methodId = "valueOf.(Ljava/lang/String;)V";
			// The local string reference is freed in the finally block even if the Java method
			// throws.
			IntPtr nativeText = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeText);
				_members.InstanceMethods.InvokeAbstractVoidMethod (methodId, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeText);
			}
		}

		[Register ("values", "()Ljava/lang/String;", "GetValuesHandler")]
		public override unsafe string Values ()
		{
			var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("values.()Ljava/lang/String;", this, null);
			// TransferLocalRef releases the returned local reference after conversion to a managed
			// string.
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
