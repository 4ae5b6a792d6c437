/*
 * Forwards every abstract GalriNixLib member to the Java object behind this peer through JNI,
 * using one static member table that all calls share. Each method builds a key from the Java
 * method name and its signature, packs the arguments into a stack array of JniArgumentValue, and
 * invokes the method virtually on the Java instance. Strings, string arrays and dictionaries
 * become JNI local references before the try block and are released in finally. Peer objects go by
 * their Handle, or IntPtr.Zero for null, and GC.KeepAlive holds them until the call returns.
 * Results arrive as local references that JNIEnv.GetString or Java.Lang.Object.GetObject take over
 * with TransferLocalRef.
 */
using Android.Content;
using Java.Interop;
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.App;

namespace Com.Galrinix
{
	/// <summary>
	/// The peer of a Java GalriNixLib object that was made on the Java side, such as the one that
	/// GalriNixLib.Instance returns. Each abstract member calls the Java method of the same Register
	/// name and signature through the member table of com/galrinix/GalriNixLib.
	/// </summary>
	[global::Android.Runtime.Register ("com/galrinix/GalriNixLib", DoNotGenerateAcw=true)]
	internal partial class GalriNixLibInvoker : GalriNixLib
	{
		/// <summary>
		/// Shared by every instance and every member below. Given an __id key, the table looks up
		/// the matching Java method ID on com/galrinix/GalriNixLib, so this class name must match
		/// the Register attribute on the class for any lookup to succeed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/GalriNixLib", typeof (GalriNixLibInvoker));

		/// <summary>
		/// Wraps an existing Java reference. The transfer value tells the base class whether to
		/// take over, copy or leave the handle, so callers must pass the ownership that matches how
		/// they obtained the handle.
		/// </summary>
		public GalriNixLibInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Hands the shared table to the base class, so members invoked through Java.Lang.Object on
		/// this peer resolve against com/galrinix/GalriNixLib and not against a table for some
		/// other type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in the same table. The base class compares this
		/// with the object's runtime type when it decides how to dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Takes no arguments, so null is passed where the argument block would go. The
		/// java.lang.String local reference that comes back is turned into a managed string, and
		/// GetString then releases it because of TransferLocalRef.
		/// </summary>
		public override unsafe string HostName {
			[Register ("getHostName", "()Ljava/lang/String;", "GetGetHostNameHandler")]
			get {
				// The key joins the Java name and its JNI signature with a dot. Here
				// ()Ljava/lang/String; means no parameters and a String result, and it must match
				// the Register attribute exactly or the lookup fails.
				const string __id = "getHostName.()Ljava/lang/String;";
				// The abstract invoke calls through the Java object's own class, so an override in
				// a Java subclass is the code that runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// A Java null result gives a zero handle, which GetString turns into a null
				// managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Takes the same path as HostName and differs only in the key. The same string-result
		/// marshaling is repeated in SdkVersion and in the getters that take a Context, so a change
		/// to one usually belongs in all of them.
		/// </summary>
		public override unsafe string HostPrefix {
			[Register ("getHostPrefix", "()Ljava/lang/String;", "GetGetHostPrefixHandler")]
			get {
				const string __id = "getHostPrefix.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Z in the signature is a Java boolean, returned directly as a bool. No reference is
		/// created, so nothing has to be released.
		/// </summary>
		public override unsafe bool IsStopped {
			[Register ("isStopped", "()Z", "GetIsStoppedHandler")]
			get {
				const string __id = "isStopped.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Same string-getter path as HostName. Only the Java method named in the key differs.
		/// </summary>
		public override unsafe string SdkVersion {
			[Register ("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler")]
			get {
				const string __id = "getSdkVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A params call such as AddPushNotificationDeepLinkPath("a", "b") arrives as a two-element
		/// managed array. NewArray copies it into a new Java String[] local reference, which is
		/// sent as the single [Ljava/lang/String; argument.
		/// </summary>
		[Register ("addPushNotificationDeepLinkPath", "([Ljava/lang/String;)V", "GetAddPushNotificationDeepLinkPath_arrayLjava_lang_String_Handler")]
		public override unsafe void AddPushNotificationDeepLinkPath (params string[] p0)
		{
			const string __id = "addPushNotificationDeepLinkPath.([Ljava/lang/String;)V";
			// Created before the try block, so the finally clause only ever runs once the Java
			// array exists.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// The argument block lives on this method's stack frame. It is valid only for the
				// call below and needs no freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// After the call, the Java array contents are copied back into p0, so any element
				// the Java side replaced shows up in the caller's array. The copy and the release
				// of the local reference both depend on p0 being non-null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// A bool goes into its slot by value as a Java boolean. Unlike the string and object
		/// methods, nothing is allocated and nothing needs releasing.
		/// </summary>
		[Register ("anonymizeUser", "(Z)V", "GetAnonymizeUser_ZHandler")]
		public override unsafe void AnonymizeUser (bool p0)
		{
			const string __id = "anonymizeUser.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Both arguments become local references before the try block. The string goes through
		/// NewString, and the dictionary goes through ToLocalJniHandle, which yields the
		/// java.util.Map for the second slot.
		/// </summary>
		[Register ("appendParametersToDeepLinkingURL", "(Ljava/lang/String;Ljava/util/Map;)V", "GetAppendParametersToDeepLinkingURL_Ljava_lang_String_Ljava_util_Map_Handler")]
		public override unsafe void AppendParametersToDeepLinkingURL (string p0, IDictionary<string,string> p1)
		{
			const string __id = "appendParametersToDeepLinkingURL.(Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JavaDictionary<string,string>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Both local references are deleted whether the call returns or throws, so none of
				// them stays in the thread's local reference table after this method ends.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed dictionary reachable until the Java call has finished, in case
				// the Map handle refers to that dictionary's own Java object.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same bool-only path as AnonymizeUser. Only the key differs.
		/// </summary>
		[Register ("enableFacebookDeferredApplinks", "(Z)V", "GetEnableFacebookDeferredApplinks_ZHandler")]
		public override unsafe void EnableFacebookDeferredApplinks (bool p0)
		{
			const string __id = "enableFacebookDeferredApplinks.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// GetObject wraps the returned Java object as a GalriNixLib. It reuses a managed peer
		/// already registered for that Java object, otherwise creates a new wrapper, and in both
		/// cases takes over the local reference.
		/// </summary>
		[Register ("enableLocationCollection", "(Z)Lcom/galrinix/GalriNixLib;", "GetEnableLocationCollection_ZHandler")]
		public override unsafe global::Com.Galrinix.GalriNixLib EnableLocationCollection (bool p0)
		{
			const string __id = "enableLocationCollection.(Z)Lcom/galrinix/GalriNixLib;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// A Java null result becomes a null managed reference.
				return global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The Context goes by its existing Handle and no new reference is made, so only
		/// GC.KeepAlive is needed afterwards. A null Context reaches Java as null.
		/// </summary>
		[Register ("stop", "(ZLandroid/content/Context;)V", "GetStop_ZLandroid_content_Context_Handler")]
		public override unsafe void Stop (bool p0, Context p1)
		{
			const string __id = "stop.(ZLandroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The cast to Java.Lang.Object reads the peer's Handle. IntPtr.Zero is what Java
				// receives as null.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Without this, p1 could be collected once its Handle was read, and its Java
				// reference released while the Java method is still running.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Combines two patterns: a Context passed by Handle, and a String result converted by
		/// GetString, which also releases the returned local reference.
		/// </summary>
		[Register ("getGalriNixUID", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetGalriNixUID_Landroid_content_Context_Handler")]
		public override unsafe string GetGalriNixUID (Context p0)
		{
			const string __id = "getGalriNixUID.(Landroid/content/Context;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same Context-in, String-out path as GetGalriNixUID. Only the key differs.
		/// </summary>
		[Register ("getAttributionId", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetAttributionId_Landroid_content_Context_Handler")]
		public override unsafe string GetAttributionId (global::Android.Content.Context p0)
		{
			const string __id = "getAttributionId.(Landroid/content/Context;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Again the Context-in, String-out path. A Java null result gives a null managed string.
		/// </summary>
		[Register ("getOutOfStore", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetOutOfStore_Landroid_content_Context_Handler")]
		public override unsafe string GetOutOfStore (global::Android.Content.Context p0)
		{
			const string __id = "getOutOfStore.(Landroid/content/Context;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Three slots are filled in signature order. The string becomes a new local reference,
		/// while the listener and Context go by their existing handles. The result is wrapped the
		/// same way as in EnableLocationCollection.
		/// </summary>
		[Register ("init", "(Ljava/lang/String;Lcom/galrinix/GalriNixConversionListener;Landroid/content/Context;)Lcom/galrinix/GalriNixLib;", "GetInit_Ljava_lang_String_Lcom_galrinix_GalriNixConversionListener_Landroid_content_Context_Handler")]
		public override unsafe global::Com.Galrinix.GalriNixLib Init (string p0, global::Com.Galrinix.IGalriNixConversionListener p1, global::Android.Content.Context p2)
		{
			const string __id = "init.(Ljava/lang/String;Lcom/galrinix/GalriNixConversionListener;Landroid/content/Context;)Lcom/galrinix/GalriNixLib;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				// The listener must be a Java.Lang.Object peer. For an implementation that is not
				// one, the cast throws InvalidCastException before the Java call is made.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only native_p0 was created in this method, so it is the only reference deleted.
				// p1 and p2 are just kept alive.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Takes a Context and returns a Java boolean by value, so the finally only has to keep the
		/// Context alive.
		/// </summary>
		[Register ("isPreInstalledApp", "(Landroid/content/Context;)Z", "GetIsPreInstalledApp_Landroid_content_Context_Handler")]
		public override unsafe bool IsPreInstalledApp (global::Android.Content.Context p0)
		{
			const string __id = "isPreInstalledApp.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Slots follow the signature: the Context handle, the event name string, then the Map
		/// built from p2. Because the values are Java.Lang.Object, each one goes into the map as
		/// the Java object it already wraps.
		/// </summary>
		[Register ("logEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;)V", "GetLogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Handler")]
		public override unsafe void LogEvent (global::Android.Content.Context p0, string p1, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p2)
		{
			const string __id = "logEvent.(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Each cleanup line either releases one reference created above or keeps one
				// managed argument alive, and all of them run even if the call throws.
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Same as the three-argument LogEvent, plus a fourth slot for the request listener's
		/// handle. GC.KeepAlive protects p3 only until this method returns.
		/// </summary>
		[Register ("logEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;Lcom/galrinix/attribution/GalriNixRequestListener;)V", "GetLogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Lcom_galrinix_attribution_GalriNixRequestListener_Handler")]
		public override unsafe void LogEvent (global::Android.Content.Context p0, string p1, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p2, global::Com.Galrinix.Attribution.IGalriNixRequestListener p3)
		{
			const string __id = "logEvent.(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;Lcom/galrinix/attribution/GalriNixRequestListener;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// The two D entries in the signature are Java doubles passed by value. For example,
		/// LogLocation(ctx, 52.5, 13.4) fills slot 1 with 52.5 and slot 2 with 13.4 without any
		/// conversion or range check.
		/// </summary>
		[Register ("logLocation", "(Landroid/content/Context;DD)V", "GetLogLocation_Landroid_content_Context_DDHandler")]
		public override unsafe void LogLocation (global::Android.Content.Context p0, double p1, double p2)
		{
			const string __id = "logLocation.(Landroid/content/Context;DD)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// A single Context handle and a void result, so there is no reference to delete, only the
		/// KeepAlive.
		/// </summary>
		[Register ("logSession", "(Landroid/content/Context;)V", "GetLogSession_Landroid_content_Context_Handler")]
		public override unsafe void LogSession (global::Android.Content.Context p0)
		{
			const string __id = "logSession.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same shape as LogSession: one Context handle, a void result, and a KeepAlive in finally.
		/// </summary>
		[Register ("onPause", "(Landroid/content/Context;)V", "GetOnPause_Landroid_content_Context_Handler")]
		public override unsafe void OnPause (global::Android.Content.Context p0)
		{
			const string __id = "onPause.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The java.net.URI is already a bound Java object, so it goes by Handle like the Context
		/// and is not converted from a managed System.Uri.
		/// </summary>
		[Register ("performOnAppAttribution", "(Landroid/content/Context;Ljava/net/URI;)V", "GetPerformOnAppAttribution_Landroid_content_Context_Ljava_net_URI_Handler")]
		public override unsafe void PerformOnAppAttribution (global::Android.Content.Context p0, global::Java.Net.URI p1)
		{
			const string __id = "performOnAppAttribution.(Landroid/content/Context;Ljava/net/URI;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The Intent comes first and the Context second here, the reverse of most methods in this
		/// class, so the slot order must follow this signature.
		/// </summary>
		[Register ("performOnDeepLinking", "(Landroid/content/Intent;Landroid/content/Context;)V", "GetPerformOnDeepLinking_Landroid_content_Intent_Landroid_content_Context_Handler")]
		public override unsafe void PerformOnDeepLinking (global::Android.Content.Intent p0, global::Android.Content.Context p1)
		{
			const string __id = "performOnDeepLinking.(Landroid/content/Intent;Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Two handles and no created references. Both managed arguments are kept alive through the
		/// call.
		/// </summary>
		[Register ("registerConversionListener", "(Landroid/content/Context;Lcom/galrinix/GalriNixConversionListener;)V", "GetRegisterConversionListener_Landroid_content_Context_Lcom_galrinix_GalriNixConversionListener_Handler")]
		public override unsafe void RegisterConversionListener (global::Android.Content.Context p0, global::Com.Galrinix.IGalriNixConversionListener p1)
		{
			const string __id = "registerConversionListener.(Landroid/content/Context;Lcom/galrinix/GalriNixConversionListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Same two-handle path as RegisterConversionListener, with the validator listener
		/// interface in slot 1.
		/// </summary>
		[Register ("registerValidatorListener", "(Landroid/content/Context;Lcom/galrinix/GalriNixInAppPurchaseValidatorListener;)V", "GetRegisterValidatorListener_Landroid_content_Context_Lcom_galrinix_GalriNixInAppPurchaseValidatorListener_Handler")]
		public override unsafe void RegisterValidatorListener (global::Android.Content.Context p0, global::Com.Galrinix.IGalriNixInAppPurchaseValidatorListener p1)
		{
			const string __id = "registerValidatorListener.(Landroid/content/Context;Lcom/galrinix/GalriNixInAppPurchaseValidatorListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The Context goes by handle in slot 0, and the dictionary becomes a Map local reference
		/// in slot 1. Only the Map reference is deleted afterwards.
		/// </summary>
		[Register ("sendAdRevenue", "(Landroid/content/Context;Ljava/util/Map;)V", "GetSendAdRevenue_Landroid_content_Context_Ljava_util_Map_Handler")]
		public override unsafe void SendAdRevenue (global::Android.Content.Context p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
		{
			const string __id = "sendAdRevenue.(Landroid/content/Context;Ljava/util/Map;)V";
			IntPtr native_p1 = JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The signature names android/app/Activity, so this takes an Activity and not a general
		/// Context.
		/// </summary>
		[Register ("sendPushNotificationData", "(Landroid/app/Activity;)V", "GetSendPushNotificationData_Landroid_app_Activity_Handler")]
		public override unsafe void SendPushNotificationData (global::Android.App.Activity p0)
		{
			const string __id = "sendPushNotificationData.(Landroid/app/Activity;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The dictionary is the only argument. Its Map local reference is deleted and the managed
		/// dictionary is kept alive, just as for the map arguments above.
		/// </summary>
		[Register ("setAdditionalData", "(Ljava/util/Map;)V", "GetSetAdditionalData_Ljava_util_Map_Handler")]
		public override unsafe void SetAdditionalData (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0)
		{
			const string __id = "setAdditionalData.(Ljava/util/Map;)V";
			IntPtr native_p0 = JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// First of several single-string setters, including SetAppId, SetCurrencyCode,
		/// SetCustomerUserId, SetExtension, SetImeiData, SetOaidData, SetOutOfStore and
		/// SetPhoneNumber. All share this pattern: NewString before the try, one slot, and
		/// DeleteLocalRef in finally.
		/// </summary>
		[Register ("setAndroidIdData", "(Ljava/lang/String;)V", "GetSetAndroidIdData_Ljava_lang_String_Handler")]
		public override unsafe void SetAndroidIdData (string p0)
		{
			const string __id = "setAndroidIdData.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Single-string setter. The value is passed through unchanged, with no check on this side.
		/// </summary>
		[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
		public override unsafe void SetAppId (string p0)
		{
			const string __id = "setAppId.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Single-string setter that follows the SetAndroidIdData pattern.
		/// </summary>
		[Register ("setAppInviteOneLink", "(Ljava/lang/String;)V", "GetSetAppInviteOneLink_Ljava_lang_String_Handler")]
		public override unsafe void SetAppInviteOneLink (string p0)
		{
			const string __id = "setAppInviteOneLink.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// A bool passed by value. This is the same path as the other Z-signature setters.
		/// </summary>
		[Register ("setCollectAndroidID", "(Z)V", "GetSetCollectAndroidID_ZHandler")]
		public override unsafe void SetCollectAndroidID (bool p0)
		{
			const string __id = "setCollectAndroidID.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// A bool by value. No reference is created or released.
		/// </summary>
		[Register ("setCollectIMEI", "(Z)V", "GetSetCollectIMEI_ZHandler")]
		public override unsafe void SetCollectIMEI (bool p0)
		{
			const string __id = "setCollectIMEI.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// A bool by value, like SetCollectAndroidID and SetCollectIMEI.
		/// </summary>
		[Register ("setCollectOaid", "(Z)V", "GetSetCollectOaid_ZHandler")]
		public override unsafe void SetCollectOaid (bool p0)
		{
			const string __id = "setCollectOaid.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The code string is passed through as it is. Nothing here checks its format, so any
		/// validation is up to the Java method.
		/// </summary>
		[Register ("setCurrencyCode", "(Ljava/lang/String;)V", "GetSetCurrencyCode_Ljava_lang_String_Handler")]
		public override unsafe void SetCurrencyCode (string p0)
		{
			const string __id = "setCurrencyCode.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The string is in slot 0 and the Context in slot 1. Only the string's local reference was
		/// created here, so it is the only one deleted.
		/// </summary>
		[Register ("setCustomerIdAndLogSession", "(Ljava/lang/String;Landroid/content/Context;)V", "GetSetCustomerIdAndLogSession_Ljava_lang_String_Landroid_content_Context_Handler")]
		public override unsafe void SetCustomerIdAndLogSession (string p0, global::Android.Content.Context p1)
		{
			const string __id = "setCustomerIdAndLogSession.(Ljava/lang/String;Landroid/content/Context;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Single-string setter. A new java.lang.String reference is made for each call and
		/// released in finally.
		/// </summary>
		[Register ("setCustomerUserId", "(Ljava/lang/String;)V", "GetSetCustomerUserId_Ljava_lang_String_Handler")]
		public override unsafe void SetCustomerUserId (string p0)
		{
			const string __id = "setCustomerUserId.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// A bool by value. Nothing to release.
		/// </summary>
		[Register ("setDebugLog", "(Z)V", "GetSetDebugLog_ZHandler")]
		public override unsafe void SetDebugLog (bool p0)
		{
			const string __id = "setDebugLog.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// A bool by value, sent through the same path as the other flag setters.
		/// </summary>
		[Register ("setDisableAdvertisingIdentifiers", "(Z)V", "GetSetDisableAdvertisingIdentifiers_ZHandler")]
		public override unsafe void SetDisableAdvertisingIdentifiers (bool p0)
		{
			const string __id = "setDisableAdvertisingIdentifiers.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Single-string setter that follows the SetAndroidIdData pattern.
		/// </summary>
		[Register ("setExtension", "(Ljava/lang/String;)V", "GetSetExtension_Ljava_lang_String_Handler")]
		public override unsafe void SetExtension (string p0)
		{
			const string __id = "setExtension.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// For SetHost("x", "y"), two separate java.lang.String references are made and fill slots
		/// 0 and 1 in that order. Both are released in finally.
		/// </summary>
		[Register ("setHost", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetHost_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe void SetHost (string p0, string p1)
		{
			const string __id = "setHost.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Single-string setter with the same create-then-delete handling.
		/// </summary>
		[Register ("setImeiData", "(Ljava/lang/String;)V", "GetSetImeiData_Ljava_lang_String_Handler")]
		public override unsafe void SetImeiData (string p0)
		{
			const string __id = "setImeiData.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// A bool by value. Nothing to release.
		/// </summary>
		[Register ("setIsUpdate", "(Z)V", "GetSetIsUpdate_ZHandler")]
		public override unsafe void SetIsUpdate (bool p0)
		{
			const string __id = "setIsUpdate.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The level is a Java enum constant wrapped as a peer, so it goes by Handle like any
		/// object. The $ in the signature marks LogLevel as nested in AFLogger, and a null level
		/// reaches Java as null.
		/// </summary>
		[Register ("setLogLevel", "(Lcom/galrinix/AFLogger$LogLevel;)V", "GetSetLogLevel_Lcom_galrinix_AFLogger_LogLevel_Handler")]
		public override unsafe void SetLogLevel (global::Com.Galrinix.AFLogger.LogLevel p0)
		{
			const string __id = "setLogLevel.(Lcom/galrinix/AFLogger$LogLevel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		[Register ("setMinTimeBetweenSessions", "(I)V", "GetSetMinTimeBetweenSessions_IHandler")]
		public override unsafe void SetMinTimeBetweenSessions (int p0)
		{
			const string __id = "setMinTimeBetweenSessions.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Single-string setter that follows the SetAndroidIdData pattern.
		/// </summary>
		[Register ("setOaidData", "(Ljava/lang/String;)V", "GetSetOaidData_Ljava_lang_String_Handler")]
		public override unsafe void SetOaidData (string p0)
		{
			const string __id = "setOaidData.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Same String[] handling as AddPushNotificationDeepLinkPath: build the Java array, call,
		/// copy the elements back into p0, then delete the reference.
		/// </summary>
		[Register ("setOneLinkCustomDomain", "([Ljava/lang/String;)V", "GetSetOneLinkCustomDomain_arrayLjava_lang_String_Handler")]
		public override unsafe void SetOneLinkCustomDomain (params string[] p0)
		{
			const string __id = "setOneLinkCustomDomain.([Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Single-string setter. Compare GetOutOfStore, which reads a string through a Context
		/// instead.
		/// </summary>
		[Register ("setOutOfStore", "(Ljava/lang/String;)V", "GetSetOutOfStore_Ljava_lang_String_Handler")]
		public override unsafe void SetOutOfStore (string p0)
		{
			const string __id = "setOutOfStore.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The string local reference goes in slot 0 and the Map local reference in slot 1. Both
		/// are deleted, and the managed dictionary is kept alive.
		/// </summary>
		[Register ("setPartnerData", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSetPartnerData_Ljava_lang_String_Ljava_util_Map_Handler")]
		public override unsafe void SetPartnerData (string p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
		{
			const string __id = "setPartnerData.(Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Single-string setter. The string is passed as given, with no formatting on this side.
		/// </summary>
		[Register ("setPhoneNumber", "(Ljava/lang/String;)V", "GetSetPhoneNumber_Ljava_lang_String_Handler")]
		public override unsafe void SetPhoneNumber (string p0)
		{
			const string __id = "setPhoneNumber.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Three local references are created in parameter order, each fills its own slot, and all
		/// three are deleted in finally.
		/// </summary>
		[Register ("setPreinstallAttribution", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSetPreinstallAttribution_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe void SetPreinstallAttribution (string p0, string p1, string p2)
		{
			const string __id = "setPreinstallAttribution.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// String[] argument handled like AddPushNotificationDeepLinkPath, including the copy back
		/// into p0 after the call.
		/// </summary>
		[Register ("setResolveDeepLinkURLs", "([Ljava/lang/String;)V", "GetSetResolveDeepLinkURLs_arrayLjava_lang_String_Handler")]
		public override unsafe void SetResolveDeepLinkURLs (params string[] p0)
		{
			const string __id = "setResolveDeepLinkURLs.([Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Same String[] pattern. For an empty params call, p0 is a zero-length array, so the
		/// copy-back and delete still run.
		/// </summary>
		[Register ("setSharingFilter", "([Ljava/lang/String;)V", "GetSetSharingFilter_arrayLjava_lang_String_Handler")]
		public override unsafe void SetSharingFilter (params string[] p0)
		{
			const string __id = "setSharingFilter.([Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Takes no parameters, so null is passed for the argument block and there is nothing to
		/// clean up.
		/// </summary>
		[Register ("setSharingFilterForAllPartners", "()V", "GetSetSharingFilterForAllPartnersHandler")]
		public override unsafe void SetSharingFilterForAllPartners ()
		{
			const string __id = "setSharingFilterForAllPartners.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same String[] pattern as SetSharingFilter, sent to a different Java method.
		/// </summary>
		[Register ("setSharingFilterForPartners", "([Ljava/lang/String;)V", "GetSetSharingFilterForPartners_arrayLjava_lang_String_Handler")]
		public override unsafe void SetSharingFilterForPartners (params string[] p0)
		{
			const string __id = "setSharingFilterForPartners.([Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Two overloads share the Java name setUserEmails and are told apart only by the signature
		/// in the key. This one puts the crypt type handle in slot 0 and the String[] in slot 1, so
		/// SetUserEmails(type, "a", "b") sends a two-element array.
		/// </summary>
		[Register ("setUserEmails", "(Lcom/galrinix/GalriNixProperties$EmailsCryptType;[Ljava/lang/String;)V", "GetSetUserEmails_Lcom_galrinix_GalriNixProperties_EmailsCryptType_arrayLjava_lang_String_Handler")]
		public override unsafe void SetUserEmails (global::Com.Galrinix.GalriNixProperties.EmailsCryptType p0, params string[] p1)
		{
			const string __id = "setUserEmails.(Lcom/galrinix/GalriNixProperties$EmailsCryptType;[Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				// The crypt type is only kept alive. The array is copied back and deleted only
				// when p1 is non-null.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// A call with only strings, such as SetUserEmails("a"), resolves to this overload, because
		/// a string cannot convert to the crypt type.
		/// </summary>
		[Register ("setUserEmails", "([Ljava/lang/String;)V", "GetSetUserEmails_arrayLjava_lang_String_Handler")]
		public override unsafe void SetUserEmails (params string[] p0)
		{
			const string __id = "setUserEmails.([Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Three Start overloads share the Java name start. This one sends just the Context handle.
		/// </summary>
		[Register ("start", "(Landroid/content/Context;)V", "GetStart_Landroid_content_Context_Handler")]
		public override unsafe void Start (global::Android.Content.Context p0)
		{
			const string __id = "start.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Adds a string in slot 1. Its local reference is the only one created here and is deleted
		/// in finally.
		/// </summary>
		[Register ("start", "(Landroid/content/Context;Ljava/lang/String;)V", "GetStart_Landroid_content_Context_Ljava_lang_String_Handler")]
		public override unsafe void Start (global::Android.Content.Context p0, string p1)
		{
			const string __id = "start.(Landroid/content/Context;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Adds the request listener's handle in slot 2. Only the string reference is deleted; the
		/// Context and listener are kept alive.
		/// </summary>
		[Register ("start", "(Landroid/content/Context;Ljava/lang/String;Lcom/galrinix/attribution/GalriNixRequestListener;)V", "GetStart_Landroid_content_Context_Ljava_lang_String_Lcom_galrinix_attribution_GalriNixRequestListener_Handler")]
		public override unsafe void Start (global::Android.Content.Context p0, string p1, global::Com.Galrinix.Attribution.IGalriNixRequestListener p2)
		{
			const string __id = "start.(Landroid/content/Context;Ljava/lang/String;Lcom/galrinix/attribution/GalriNixRequestListener;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// The listener goes by Handle. It must be a Java.Lang.Object peer or the cast throws
		/// before the call.
		/// </summary>
		[Register ("subscribeForDeepLink", "(Lcom/galrinix/deeplink/DeepLinkListener;)V", "GetSubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_Handler")]
		public override unsafe void SubscribeForDeepLink (global::Com.Galrinix.Deeplink.IDeepLinkListener p0)
		{
			const string __id = "subscribeForDeepLink.(Lcom/galrinix/deeplink/DeepLinkListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// J is a Java long, so the 64-bit C# value is passed unchanged in slot 1.
		/// </summary>
		[Register ("subscribeForDeepLink", "(Lcom/galrinix/deeplink/DeepLinkListener;J)V", "GetSubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_JHandler")]
		public override unsafe void SubscribeForDeepLink (global::Com.Galrinix.Deeplink.IDeepLinkListener p0, long p1)
		{
			const string __id = "subscribeForDeepLink.(Lcom/galrinix/deeplink/DeepLinkListener;J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Takes no parameters, so null is passed as the argument block.
		/// </summary>
		[Register ("unregisterConversionListener", "()V", "GetUnregisterConversionListenerHandler")]
		public override unsafe void UnregisterConversionListener ()
		{
			const string __id = "unregisterConversionListener.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The Context handle is in slot 0 and the token string in slot 1. Only the string
		/// reference is deleted afterwards.
		/// </summary>
		[Register ("updateServerUninstallToken", "(Landroid/content/Context;Ljava/lang/String;)V", "GetUpdateServerUninstallToken_Landroid_content_Context_Ljava_lang_String_Handler")]
		public override unsafe void UpdateServerUninstallToken (global::Android.Content.Context p0, string p1)
		{
			const string __id = "updateServerUninstallToken.(Landroid/content/Context;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Uses seven slots. Slot 0 is the Context handle, slots 1 to 5 hold p1 to p5 each as its
		/// own string reference, and slot 6 holds the Map built from p6. All six created references
		/// are deleted in finally.
		/// </summary>
		[Register ("validateAndLogInAppPurchase", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "GetValidateAndLogInAppPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler")]
		public override unsafe void ValidateAndLogInAppPurchase (global::Android.Content.Context p0, string p1, string p2, string p3, string p4, string p5, global::System.Collections.Generic.IDictionary<string, string> p6)
		{
			const string __id = "validateAndLogInAppPurchase.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			// Unlike LogEvent's map, the values here are strings, so each one becomes a
			// java.lang.String inside the Map.
			IntPtr native_p6 = JavaDictionary<string, string>.ToLocalJniHandle (p6);
			try {
				// The 7 must equal the parameter count in the signature, because the invoke reads
				// exactly that many slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p5);
				JNIEnv.DeleteLocalRef (native_p6);
				GC.KeepAlive (p6);
			}
		}

		/// <summary>
		/// A bool by value. The finally block has nothing to release.
		/// </summary>
		[Register ("waitForCustomerUserId", "(Z)V", "GetWaitForCustomerUserId_ZHandler")]
		public override unsafe void WaitForCustomerUserId (bool p0)
		{
			const string __id = "waitForCustomerUserId.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
