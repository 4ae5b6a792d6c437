/*
 * Binds Java listener interfaces and a few Java classes to .NET so that each side can call the
 * other. For the conversion listener, calls run two ways. When Java calls a .NET implementation,
 * the runtime asks the static Get…Handler named in the Register attribute for a delegate, and that
 * delegate's n_ method finds the managed object behind the Java reference, converts the argument
 * and calls the interface method. When .NET code holds a listener implemented in Java, the
 * invoker's public method turns the argument into a JNI local reference and calls the Java method
 * through the cached peer members. The other types here only wrap existing Java references.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Galrinix
{
	/// <summary>
	/// Receives the install attribution. Java calls each member through the connector that its
	/// Register attribute names, on the invoker below.
	/// </summary>
	[Register ("com/galrinix/GalriNixConversionListener", "", "Com.Galrinix.IGalriNixConversionListenerInvoker")]
	public partial interface IGalriNixConversionListener : IJavaObject
	{
		/// <summary>
		/// The connector string names the static handler method and the type that holds it, as
		/// method:type, assembly; renaming either without changing this string leaves Java's call
		/// with no handler to bind. The signature (Ljava/util/Map;)V means one Map argument and a
		/// void return.
		/// </summary>
		[Register ("onConversionDataSuccess", "(Ljava/util/Map;)V", "GetOnConversionDataSuccess_Ljava_util_Map_Handler:Com.Galrinix.IGalriNixConversionListenerInvoker, Com.Galrinix")]
		void OnConversionDataSuccess (IDictionary<string, global::Java.Lang.Object> p0);

		/// <summary>
		/// Same pattern as above, for a single java.lang.String argument with a void return.
		/// </summary>
		[Register ("onConversionDataFail", "(Ljava/lang/String;)V", "GetOnConversionDataFail_Ljava_lang_String_Handler:Com.Galrinix.IGalriNixConversionListenerInvoker, Com.Galrinix")]
		void OnConversionDataFail (string p0);
	}

	[global::Android.Runtime.Register ("com/galrinix/GalriNixConversionListener", DoNotGenerateAcw=true)]
	internal partial class IGalriNixConversionListenerInvoker : global::Java.Lang.Object, IGalriNixConversionListener
	{
		/// <summary>
		/// Holds the Java class lookup for the listener interface, shared by every invoker
		/// instance; the method calls below and both Threshold properties read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/GalriNixConversionListener", typeof (IGalriNixConversionListenerInvoker));

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this wrapper takes over the
		/// JNI reference or leaves it with the caller.
		/// </summary>
		public IGalriNixConversionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// InstanceMethods on this object resolves the Java method IDs used in the public methods
		/// below.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both Threshold properties report the Java class and managed type this wrapper is bound
		/// to, and both come from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The cached delegate, built on the first request and returned as is afterwards.
		/// </summary>
		static Delegate cb_onConversionDataSuccess_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this when it registers the Java method's native side. The cast to
		/// _JniMarshal_PPL_V matches the native shape: the JNI environment, the Java object, one
		/// object reference, and a void return.
		/// </summary>
		static Delegate GetOnConversionDataSuccess_Ljava_util_Map_Handler ()
		{
			if (cb_onConversionDataSuccess_Ljava_util_Map_ == null)
				cb_onConversionDataSuccess_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversionDataSuccess_Ljava_util_Map_);
			return cb_onConversionDataSuccess_Ljava_util_Map_;
		}

		/// <summary>
		/// Entry point from Java. native__this is mapped to the .NET object that implements the
		/// interface. DoNotTransfer leaves both references with the JNI call frame, so nothing here
		/// releases them.
		/// </summary>
		static void n_OnConversionDataSuccess_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.IGalriNixConversionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Map as an IDictionary view of the Java object rather than a separate
			// .NET dictionary.
			var p0 = JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnConversionDataSuccess (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Used when the listener is implemented in Java. The dictionary becomes a JNI local
		/// reference, the Java method is invoked, and the reference is released in finally, so it
		/// is freed even when the Java method throws.
		/// </summary>
		public unsafe void OnConversionDataSuccess (IDictionary<string, global::Java.Lang.Object> p0)
		{
			IntPtr native_p0 = JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p0);
			try {
				// One slot, for the single parameter; stackalloc keeps it on the stack for the
				// duration of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key must be name.signature exactly as the Java method declares it; a
				// mismatch fails the method lookup at call time.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onConversionDataSuccess.(Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_onConversionDataFail_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnConversionDataFail_Ljava_lang_String_Handler ()
		{
			if (cb_onConversionDataFail_Ljava_lang_String_ == null)
				cb_onConversionDataFail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversionDataFail_Ljava_lang_String_);
			return cb_onConversionDataFail_Ljava_lang_String_;
		}

		static void n_OnConversionDataFail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.IGalriNixConversionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string; the handle stays owned by the call frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnConversionDataFail (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same sequence as OnConversionDataSuccess: create a local reference, call the Java
		/// method, release the reference in finally.
		/// </summary>
		public unsafe void OnConversionDataFail (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onConversionDataFail.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}

	/// <summary>Receives the result of a purchase validation; no member of it is called here.</summary>
	[Register ("com/galrinix/GalriNixInAppPurchaseValidatorListener", "", "Com.Galrinix.IGalriNixInAppPurchaseValidatorListenerInvoker")]
	public partial interface IGalriNixInAppPurchaseValidatorListener : IJavaObject
	{
	}

	[global::Android.Runtime.Register ("com/galrinix/GalriNixInAppPurchaseValidatorListener", DoNotGenerateAcw=true)]
	internal partial class IGalriNixInAppPurchaseValidatorListenerInvoker : global::Java.Lang.Object, IGalriNixInAppPurchaseValidatorListener
	{
		/// <summary>
		/// Class lookup for a listener interface with no members; this invoker exposes only the
		/// peer members and the managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/GalriNixInAppPurchaseValidatorListener", typeof (IGalriNixInAppPurchaseValidatorListenerInvoker));

		public IGalriNixInAppPurchaseValidatorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}

	/// <summary>A Java enum of the SDK's log levels, bound as a class.</summary>
	[global::Android.Runtime.Register ("com/galrinix/AFLogger", DoNotGenerateAcw=true)]
	public partial class AFLogger : global::Java.Lang.Object
	{
		/// <summary>
		/// Adopts an existing Java object. The constructor is protected, so only the binding or a
		/// subclass creates these wrappers.
		/// </summary>
		protected AFLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("com/galrinix/AFLogger$LogLevel", DoNotGenerateAcw=true)]
		public sealed partial class LogLevel : global::Java.Lang.Object
		{
			/// <summary>
			/// Internal, and the class is sealed, so .NET code outside this assembly cannot create
			/// level values; instances only wrap enum constants that come from Java.
			/// </summary>
			internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}

	[global::Android.Runtime.Register ("com/galrinix/GalriNixProperties", DoNotGenerateAcw=true)]
	public partial class GalriNixProperties : global::Java.Lang.Object
	{
		protected GalriNixProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>A Java enum of how e-mail addresses are hashed, bound as a class.</summary>
		[global::Android.Runtime.Register ("com/galrinix/GalriNixProperties$EmailsCryptType", DoNotGenerateAcw=true)]
		public sealed partial class EmailsCryptType : global::Java.Lang.Object
		{
			/// <summary>
			/// Like LogLevel, instances only wrap existing Java enum constants.
			/// </summary>
			internal EmailsCryptType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}

	[global::Android.Runtime.Register ("com/galrinix/CreateOneLinkHttpTask", DoNotGenerateAcw=true)]
	public partial class CreateOneLinkHttpTask : global::Java.Lang.Object
	{
		protected CreateOneLinkHttpTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>Receives an asynchronously built link; no member of it is called here.</summary>
		[Register ("com/galrinix/CreateOneLinkHttpTask$ResponseListener", "", "Com.Galrinix.CreateOneLinkHttpTask/IResponseListenerInvoker")]
		public partial interface IResponseListener : IJavaObject
		{
		}

		[global::Android.Runtime.Register ("com/galrinix/CreateOneLinkHttpTask$ResponseListener", DoNotGenerateAcw=true)]
		internal partial class IResponseListenerInvoker : global::Java.Lang.Object, IResponseListener
		{
			/// <summary>
			/// Class lookup for the nested ResponseListener interface, which has no members to
			/// call.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/CreateOneLinkHttpTask$ResponseListener", typeof (IResponseListenerInvoker));

			public IResponseListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
	}
}

namespace Com.Galrinix.Attribution
{
	/// <summary>Receives the result of a request; no member of it is called here.</summary>
	[Register ("com/galrinix/attribution/GalriNixRequestListener", "", "Com.Galrinix.Attribution.IGalriNixRequestListenerInvoker")]
	public partial interface IGalriNixRequestListener : IJavaObject
	{
	}

	[global::Android.Runtime.Register ("com/galrinix/attribution/GalriNixRequestListener", DoNotGenerateAcw=true)]
	internal partial class IGalriNixRequestListenerInvoker : global::Java.Lang.Object, IGalriNixRequestListener
	{
		/// <summary>
		/// Class lookup for the request listener interface, used only for JniPeerMembers and
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/attribution/GalriNixRequestListener", typeof (IGalriNixRequestListenerInvoker));

		public IGalriNixRequestListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}

namespace Com.Galrinix.Deeplink
{
	/// <summary>Receives deep links; no member of it is called here.</summary>
	[Register ("com/galrinix/deeplink/DeepLinkListener", "", "Com.Galrinix.Deeplink.IDeepLinkListenerInvoker")]
	public partial interface IDeepLinkListener : IJavaObject
	{
	}

	[global::Android.Runtime.Register ("com/galrinix/deeplink/DeepLinkListener", DoNotGenerateAcw=true)]
	internal partial class IDeepLinkListenerInvoker : global::Java.Lang.Object, IDeepLinkListener
	{
		/// <summary>
		/// Class lookup for the deep link listener interface, used only for JniPeerMembers and
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/deeplink/DeepLinkListener", typeof (IDeepLinkListenerInvoker));

		public IDeepLinkListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
