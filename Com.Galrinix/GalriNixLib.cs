/*
 * Exposes the Java class com/galrinix/GalriNixLib to C# as an abstract Java.Lang.Object peer, with
 * calls running in both directions. Going out, the static Instance property calls Java's
 * getInstance through the shared member table and wraps the reference it returns. Coming in, each
 * abstract member carries a Register attribute whose connector names a static Get...Handler
 * method. That method lazily builds and caches a delegate to an n_ method, which turns the raw JNI
 * handles into managed values and forwards them to the override in a managed subclass. The Java
 * class name, the JNI signatures and the handler names must stay in step, or a call cannot be
 * resolved.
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
	/// Binds to the existing Java class named here. DoNotGenerateAcw=true means no Java callable
	/// wrapper is produced for this abstract type itself, only for managed subclasses of it. The
	/// class name must match the one passed to XAPeerMembers just below, because every lookup goes
	/// through that table.
	/// </summary>
	[global::Android.Runtime.Register ("com/galrinix/GalriNixLib", DoNotGenerateAcw=true)]

	public abstract class GalriNixLib : global::Java.Lang.Object
	{
		/// <summary>
		/// A single member table for the Java class com/galrinix/GalriNixLib. Every static and
		/// instance call in this class resolves its Java method through it, so the class name must
		/// match the Register attribute on the type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/GalriNixLib", typeof (GalriNixLib));

		/// <summary>
		/// Returns the raw JNI class handle that the member table resolved for
		/// com/galrinix/GalriNixLib. Other code in the assembly can pass it wherever a jclass is
		/// needed. It reads the same handle as ThresholdClass, so the two cannot disagree.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These two attributes hide the property from the debugger's variable view and from
		/// IntelliSense. It stays public and overridable because the Java.Lang.Object base reads
		/// it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the same table the static calls use, so instance calls made through the base
			// class resolve against com/galrinix/GalriNixLib and not against a subclass.
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object compares the running object's class against this threshold to
		/// decide how a bound Java method is invoked on a managed subclass instance. It must name
		/// the bound Java class, so it comes from the shared member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed counterpart of ThresholdClass, and the member table reports it as
		/// GalriNixLib. Keeping both on _members means the Java class and the managed type used in
		/// that comparison always describe the same binding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Each read makes a new JNI call to the static Java method getInstance. Nothing is cached
		/// on the managed side, so the Java side alone decides whether the same object comes back.
		/// In the signature "()Lcom/galrinix/GalriNixLib;", the empty parentheses mean no arguments
		/// and the part after them is the return type.
		/// </summary>
		public static unsafe GalriNixLib Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/galrinix/GalriNixLib;", "")]
			get {
				try {
					// The key passed to InvokeObjectMethod is the Java method name, a dot, then
					// the JNI signature. The member table caches the method ID under that key, so
					// a mistyped signature makes the lookup fail at run time, not at compile time.
					// The null argument pointer matches the empty parameter list.
					JniObjectReference __r = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/galrinix/GalriNixLib;", null);
					// TransferLocalRef hands the local reference that the JNI call returned to the
					// wrapper, which releases it. Repeated reads of Instance therefore do not pile
					// up entries in the JNI local reference table. GetObject looks up or creates
					// the managed peer for that Java object.
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (__r.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The Register attribute sits on the get accessor, so a Java call to getHostName lands on
		/// a managed override through GetGetHostNameHandler and n_GetHostName. The connector string
		/// must equal that handler's method name exactly; renaming either side breaks the
		/// registration.
		/// </summary>
		public abstract string HostName {
			[global::Android.Runtime.Register ("getHostName", "()Ljava/lang/String;", "GetGetHostNameHandler")]
			get;
		}

		/// <summary>
		/// This follows the same path as HostName. Java's getHostPrefix is routed to
		/// n_GetHostPrefix, which converts the managed string from the override into a new Java
		/// string for the caller.
		/// </summary>
		public abstract string HostPrefix {
			[global::Android.Runtime.Register ("getHostPrefix", "()Ljava/lang/String;", "GetGetHostPrefixHandler")]
			get;
		}

		/// <summary>
		/// The "()Z" signature declares a Java boolean result. JNI booleans cross as C# bool, so
		/// n_IsStopped returns the override's value with no conversion code.
		/// </summary>
		public abstract bool IsStopped {
			[global::Android.Runtime.Register ("isStopped", "()Z", "GetIsStoppedHandler")]
			get;
		}

		/// <summary>
		/// SdkVersion is another string getter reached from Java through the
		/// GetGetSdkVersionHandler connector. The value it returns is produced entirely by the
		/// managed subclass.
		/// </summary>
		public abstract string SdkVersion {
			[global::Android.Runtime.Register ("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler")]
			get;
		}

		/// <summary>
		/// "[Ljava/lang/String;" is a Java String array. The C# params keyword lets callers write
		/// AddPushNotificationDeepLinkPath("a", "b"), which arrives as an array of length 2. The
		/// handler writes the array back to Java after the call (see
		/// n_AddPushNotificationDeepLinkPath_arrayLjava_lang_String_).
		/// </summary>
		[Register ("addPushNotificationDeepLinkPath", "([Ljava/lang/String;)V", "GetAddPushNotificationDeepLinkPath_arrayLjava_lang_String_Handler")]
		public abstract void AddPushNotificationDeepLinkPath (params string[] p0);

		/// <summary>
		/// "(Z)V" takes one Java boolean and returns void. The same shape is shared by every
		/// boolean setter in this class, and all of them use the Action&lt;IntPtr, IntPtr, bool&gt;
		/// delegate type.
		/// </summary>
		[Register ("anonymizeUser", "(Z)V", "GetAnonymizeUser_ZHandler")]
		public abstract void AnonymizeUser (bool p0);

		/// <summary>
		/// The Java map is typed here as IDictionary&lt;string, string&gt;. Other members such as
		/// LogEvent use string keys with Java.Lang.Object values, so the value type differs between
		/// members and must match what each handler builds.
		/// </summary>
		[Register ("appendParametersToDeepLinkingURL", "(Ljava/lang/String;Ljava/util/Map;)V", "GetAppendParametersToDeepLinkingURL_Ljava_lang_String_Ljava_util_Map_Handler")]
		public abstract void AppendParametersToDeepLinkingURL (string p0, IDictionary<string,string> p1);

		/// <summary>
		/// This member takes a single boolean flag with a void result and uses the same callback
		/// shape as the other "(Z)V" members.
		/// </summary>
		[Register ("enableFacebookDeferredApplinks", "(Z)V", "GetEnableFacebookDeferredApplinks_ZHandler")]
		public abstract void EnableFacebookDeferredApplinks (bool p0);

		/// <summary>
		/// This is the only boolean setter here that returns the library object,
		/// "(Z)Lcom/galrinix/GalriNixLib;", so calls can be chained. Its handler is a Func, not an
		/// Action, and it passes the result back to Java as a new local reference.
		/// </summary>
		[Register ("enableLocationCollection", "(Z)Lcom/galrinix/GalriNixLib;", "GetEnableLocationCollection_ZHandler")]
		public abstract global::Com.Galrinix.GalriNixLib EnableLocationCollection (bool p0);

        /// <summary>
        /// The JNI signature "(ZLandroid/content/Context;)V" puts the boolean before the Context.
        /// The C# parameters and the handler's delegate type Action&lt;IntPtr, IntPtr, bool,
        /// IntPtr&gt; follow that same order, and reordering any one of them would misread the
        /// arguments.
        /// </summary>
        [Register("stop", "(ZLandroid/content/Context;)V", "GetStop_ZLandroid_content_Context_Handler")]
        public abstract void Stop(bool p0, Context p1);

		/// <summary>
		/// The Java method receives a Context and returns a java.lang.String. The handler wraps the
		/// Context without taking ownership and creates a new Java string from whatever the
		/// override returns.
		/// </summary>
		[Register("getGalriNixUID", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetGalriNixUID_Landroid_content_Context_Handler")]
		public abstract string GetGalriNixUID(Context p0);

		/// <summary>
		/// This takes the same Context-in, String-out shape as GetGalriNixUID, with its own
		/// connector and cached delegate.
		/// </summary>
		[Register ("getAttributionId", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetAttributionId_Landroid_content_Context_Handler")]
		public abstract string GetAttributionId (global::Android.Content.Context p0);

		/// <summary>
		/// GetOutOfStore is a Context-in, String-out member, routed through its own handler just
		/// like GetAttributionId.
		/// </summary>
		[Register ("getOutOfStore", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetOutOfStore_Landroid_content_Context_Handler")]
		public abstract string GetOutOfStore (global::Android.Content.Context p0);

		/// <summary>
		/// Init takes a string, a conversion listener and a Context, in that order, and returns the
		/// library object. The listener crosses as the Java interface
		/// com/galrinix/GalriNixConversionListener, mapped here to IGalriNixConversionListener.
		/// </summary>
		[Register ("init", "(Ljava/lang/String;Lcom/galrinix/GalriNixConversionListener;Landroid/content/Context;)Lcom/galrinix/GalriNixLib;", "GetInit_Ljava_lang_String_Lcom_galrinix_GalriNixConversionListener_Landroid_content_Context_Handler")]
		public abstract global::Com.Galrinix.GalriNixLib Init (string p0, global::Com.Galrinix.IGalriNixConversionListener p1, global::Android.Content.Context p2);

		/// <summary>
		/// "(Landroid/content/Context;)Z" takes a Context and returns a Java boolean. Its handler
		/// is therefore a Func whose last type argument is bool.
		/// </summary>
		[Register ("isPreInstalledApp", "(Landroid/content/Context;)Z", "GetIsPreInstalledApp_Landroid_content_Context_Handler")]
		public abstract bool IsPreInstalledApp (global::Android.Content.Context p0);

		/// <summary>
		/// There are two Java overloads named logEvent. They are told apart only by the JNI
		/// signature and connector string, so each overload needs its own cached delegate and its
		/// own handler.
		/// </summary>
		[Register ("logEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;)V", "GetLogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Handler")]
		public abstract void LogEvent (global::Android.Content.Context p0, string p1, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p2);

		/// <summary>
		/// This overload adds a request listener from com/galrinix/attribution as a fourth
		/// argument. It is otherwise identical to the three-argument LogEvent and uses a separate
		/// cache field.
		/// </summary>
		[Register ("logEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Map;Lcom/galrinix/attribution/GalriNixRequestListener;)V", "GetLogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Lcom_galrinix_attribution_GalriNixRequestListener_Handler")]
		public abstract void LogEvent (global::Android.Content.Context p0, string p1, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p2, global::Com.Galrinix.Attribution.IGalriNixRequestListener p3);

		/// <summary>
		/// "DD" in the signature means two Java doubles. They arrive by value as C# double, so the
		/// handler's delegate type is Action&lt;IntPtr, IntPtr, IntPtr, double, double&gt;: the env
		/// pointer, this, the Context, then the two numbers.
		/// </summary>
		[Register ("logLocation", "(Landroid/content/Context;DD)V", "GetLogLocation_Landroid_content_Context_DDHandler")]
		public abstract void LogLocation (global::Android.Content.Context p0, double p1, double p2);

		/// <summary>
		/// LogSession takes a single Context and returns void, the same shape as OnPause and
		/// Start(Context), each with its own connector.
		/// </summary>
		[Register ("logSession", "(Landroid/content/Context;)V", "GetLogSession_Landroid_content_Context_Handler")]
		public abstract void LogSession (global::Android.Content.Context p0);

		/// <summary>
		/// OnPause takes just a Context and returns void. A Java call reaches the override through
		/// n_OnPause_Landroid_content_Context_.
		/// </summary>
		[Register ("onPause", "(Landroid/content/Context;)V", "GetOnPause_Landroid_content_Context_Handler")]
		public abstract void OnPause (global::Android.Content.Context p0);

		/// <summary>
		/// The URI parameter is java.net.URI, bound as Java.Net.URI and not System.Uri. Callers
		/// must pass a Java object.
		/// </summary>
		[Register ("performOnAppAttribution", "(Landroid/content/Context;Ljava/net/URI;)V", "GetPerformOnAppAttribution_Landroid_content_Context_Ljava_net_URI_Handler")]
		public abstract void PerformOnAppAttribution (global::Android.Content.Context p0, global::Java.Net.URI p1);

		/// <summary>
		/// Unlike most members here, the Intent comes before the Context. The handler reads
		/// native_p0 as the Intent and native_p1 as the Context to match.
		/// </summary>
		[Register ("performOnDeepLinking", "(Landroid/content/Intent;Landroid/content/Context;)V", "GetPerformOnDeepLinking_Landroid_content_Intent_Landroid_content_Context_Handler")]
		public abstract void PerformOnDeepLinking (global::Android.Content.Intent p0, global::Android.Content.Context p1);

		/// <summary>
		/// RegisterConversionListener takes a Context and a listener in that order. The listener is
		/// the same Java interface type that Init accepts.
		/// </summary>
		[Register ("registerConversionListener", "(Landroid/content/Context;Lcom/galrinix/GalriNixConversionListener;)V", "GetRegisterConversionListener_Landroid_content_Context_Lcom_galrinix_GalriNixConversionListener_Handler")]
		public abstract void RegisterConversionListener (global::Android.Content.Context p0, global::Com.Galrinix.IGalriNixConversionListener p1);

		/// <summary>
		/// The validator listener is a separate Java interface,
		/// com/galrinix/GalriNixInAppPurchaseValidatorListener, bound as
		/// IGalriNixInAppPurchaseValidatorListener.
		/// </summary>
		[Register ("registerValidatorListener", "(Landroid/content/Context;Lcom/galrinix/GalriNixInAppPurchaseValidatorListener;)V", "GetRegisterValidatorListener_Landroid_content_Context_Lcom_galrinix_GalriNixInAppPurchaseValidatorListener_Handler")]
		public abstract void RegisterValidatorListener (global::Android.Content.Context p0, global::Com.Galrinix.IGalriNixInAppPurchaseValidatorListener p1);

		/// <summary>
		/// The map here has string keys and Java.Lang.Object values, so callers on the C# side must
		/// box values as Java objects.
		/// </summary>
		[Register ("sendAdRevenue", "(Landroid/content/Context;Ljava/util/Map;)V", "GetSendAdRevenue_Landroid_content_Context_Ljava_util_Map_Handler")]
		public abstract void SendAdRevenue (global::Android.Content.Context p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1);

		/// <summary>
		/// This member takes an Activity, not a general Context, so the handler wraps the reference
		/// as Android.App.Activity.
		/// </summary>
		[Register ("sendPushNotificationData", "(Landroid/app/Activity;)V", "GetSendPushNotificationData_Landroid_app_Activity_Handler")]
		public abstract void SendPushNotificationData (global::Android.App.Activity p0);

		/// <summary>
		/// SetAdditionalData takes only a map, with no Context. It shares the
		/// string-to-Java.Lang.Object map shape with LogEvent and SendAdRevenue.
		/// </summary>
		[Register ("setAdditionalData", "(Ljava/util/Map;)V", "GetSetAdditionalData_Ljava_util_Map_Handler")]
		public abstract void SetAdditionalData (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0);

		[Register ("setAndroidIdData", "(Ljava/lang/String;)V", "GetSetAndroidIdData_Ljava_lang_String_Handler")]
		public abstract void SetAndroidIdData (string p0);

		/// <summary>
		/// SetAppId is a plain single-string setter, "(Ljava/lang/String;)V". Its handler converts
		/// the Java string to a managed string before forwarding it.
		/// </summary>
		[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
		public abstract void SetAppId (string p0);

		[Register ("setAppInviteOneLink", "(Ljava/lang/String;)V", "GetSetAppInviteOneLink_Ljava_lang_String_Handler")]
		public abstract void SetAppInviteOneLink (string p0);

		[Register ("setCollectAndroidID", "(Z)V", "GetSetCollectAndroidID_ZHandler")]
		public abstract void SetCollectAndroidID (bool p0);

		[Register ("setCollectIMEI", "(Z)V", "GetSetCollectIMEI_ZHandler")]
		public abstract void SetCollectIMEI (bool p0);

		[Register ("setCollectOaid", "(Z)V", "GetSetCollectOaid_ZHandler")]
		public abstract void SetCollectOaid (bool p0);

		[Register ("setCurrencyCode", "(Ljava/lang/String;)V", "GetSetCurrencyCode_Ljava_lang_String_Handler")]
		public abstract void SetCurrencyCode (string p0);

		/// <summary>
		/// The string comes first and the Context second, the reverse of
		/// UpdateServerUninstallToken. Each handler reads its two handles in the order of its own
		/// signature.
		/// </summary>
		[Register ("setCustomerIdAndLogSession", "(Ljava/lang/String;Landroid/content/Context;)V", "GetSetCustomerIdAndLogSession_Ljava_lang_String_Landroid_content_Context_Handler")]
		public abstract void SetCustomerIdAndLogSession (string p0, global::Android.Content.Context p1);

		[Register ("setCustomerUserId", "(Ljava/lang/String;)V", "GetSetCustomerUserId_Ljava_lang_String_Handler")]
		public abstract void SetCustomerUserId (string p0);

		[Register ("setDebugLog", "(Z)V", "GetSetDebugLog_ZHandler")]
		public abstract void SetDebugLog (bool p0);

		[Register ("setDisableAdvertisingIdentifiers", "(Z)V", "GetSetDisableAdvertisingIdentifiers_ZHandler")]
		public abstract void SetDisableAdvertisingIdentifiers (bool p0);

		[Register ("setExtension", "(Ljava/lang/String;)V", "GetSetExtension_Ljava_lang_String_Handler")]
		public abstract void SetExtension (string p0);

		/// <summary>
		/// The two strings keep their positional order from Java: native_p0 becomes p0 and
		/// native_p1 becomes p1.
		/// </summary>
		[Register ("setHost", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetHost_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void SetHost (string p0, string p1);

		[Register ("setImeiData", "(Ljava/lang/String;)V", "GetSetImeiData_Ljava_lang_String_Handler")]
		public abstract void SetImeiData (string p0);

		[Register ("setIsUpdate", "(Z)V", "GetSetIsUpdate_ZHandler")]
		public abstract void SetIsUpdate (bool p0);

		/// <summary>
		/// "$" in "AFLogger$LogLevel" is JNI notation for a nested class, so the parameter is the
		/// nested C# type AFLogger.LogLevel. It crosses as an object reference, not as an integer.
		/// </summary>
		[Register ("setLogLevel", "(Lcom/galrinix/AFLogger$LogLevel;)V", "GetSetLogLevel_Lcom_galrinix_AFLogger_LogLevel_Handler")]
		public abstract void SetLogLevel (global::Com.Galrinix.AFLogger.LogLevel p0);

		/// <summary>
		/// "(I)V" is a 32-bit Java int, passed by value as C# int. No unit or range check happens
		/// on the managed side.
		/// </summary>
		[Register ("setMinTimeBetweenSessions", "(I)V", "GetSetMinTimeBetweenSessions_IHandler")]
		public abstract void SetMinTimeBetweenSessions (int p0);

		[Register ("setOaidData", "(Ljava/lang/String;)V", "GetSetOaidData_Ljava_lang_String_Handler")]
		public abstract void SetOaidData (string p0);

		/// <summary>
		/// This is a varargs String array setter. Like the other array members, its handler writes
		/// the array back to Java after the call.
		/// </summary>
		[Register ("setOneLinkCustomDomain", "([Ljava/lang/String;)V", "GetSetOneLinkCustomDomain_arrayLjava_lang_String_Handler")]
		public abstract void SetOneLinkCustomDomain (params string[] p0);

		[Register ("setOutOfStore", "(Ljava/lang/String;)V", "GetSetOutOfStore_Ljava_lang_String_Handler")]
		public abstract void SetOutOfStore (string p0);

		[Register ("setPartnerData", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSetPartnerData_Ljava_lang_String_Ljava_util_Map_Handler")]
		public abstract void SetPartnerData (string p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1);

		[Register ("setPhoneNumber", "(Ljava/lang/String;)V", "GetSetPhoneNumber_Ljava_lang_String_Handler")]
		public abstract void SetPhoneNumber (string p0);

		/// <summary>
		/// This member takes three positional strings. The handler converts each one separately, in
		/// order, before forwarding.
		/// </summary>
		[Register ("setPreinstallAttribution", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSetPreinstallAttribution_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void SetPreinstallAttribution (string p0, string p1, string p2);

		[Register ("setResolveDeepLinkURLs", "([Ljava/lang/String;)V", "GetSetResolveDeepLinkURLs_arrayLjava_lang_String_Handler")]
		public abstract void SetResolveDeepLinkURLs (params string[] p0);

		[Register ("setSharingFilter", "([Ljava/lang/String;)V", "GetSetSharingFilter_arrayLjava_lang_String_Handler")]
		public abstract void SetSharingFilter (params string[] p0);

		/// <summary>
		/// "()V" means no arguments and no result. The handler's delegate type is therefore
		/// Action&lt;IntPtr, IntPtr&gt;: just the JNI environment and the Java this.
		/// </summary>
		[Register ("setSharingFilterForAllPartners", "()V", "GetSetSharingFilterForAllPartnersHandler")]
		public abstract void SetSharingFilterForAllPartners ();

		[Register ("setSharingFilterForPartners", "([Ljava/lang/String;)V", "GetSetSharingFilterForPartners_arrayLjava_lang_String_Handler")]
		public abstract void SetSharingFilterForPartners (params string[] p0);

		/// <summary>
		/// EmailsCryptType is nested in GalriNixProperties, hence the "$" in the signature. Because
		/// params has to be the last parameter, the crypt type comes first and the emails follow as
		/// a String array.
		/// </summary>
		[Register ("setUserEmails", "(Lcom/galrinix/GalriNixProperties$EmailsCryptType;[Ljava/lang/String;)V", "GetSetUserEmails_Lcom_galrinix_GalriNixProperties_EmailsCryptType_arrayLjava_lang_String_Handler")]
		public abstract void SetUserEmails (global::Com.Galrinix.GalriNixProperties.EmailsCryptType p0, params string[] p1);

		/// <summary>
		/// This overload has only the String array. It is told apart from the one above by its
		/// signature "([Ljava/lang/String;)V" and by its own connector.
		/// </summary>
		[Register ("setUserEmails", "([Ljava/lang/String;)V", "GetSetUserEmails_arrayLjava_lang_String_Handler")]
		public abstract void SetUserEmails (params string[] p0);

		/// <summary>
		/// start has three Java overloads, with one, two and three arguments. Each has a separate
		/// connector, cache field and handler, and all of them put the Context first.
		/// </summary>
		[Register ("start", "(Landroid/content/Context;)V", "GetStart_Landroid_content_Context_Handler")]
		public abstract void Start (global::Android.Content.Context p0);

		/// <summary>
		/// The second start overload adds one string after the Context.
		/// </summary>
		[Register ("start", "(Landroid/content/Context;Ljava/lang/String;)V", "GetStart_Landroid_content_Context_Ljava_lang_String_Handler")]
		public abstract void Start (global::Android.Content.Context p0, string p1);

		/// <summary>
		/// The third start overload also passes a request listener, the same Java interface type
		/// used by the four-argument LogEvent.
		/// </summary>
		[Register ("start", "(Landroid/content/Context;Ljava/lang/String;Lcom/galrinix/attribution/GalriNixRequestListener;)V", "GetStart_Landroid_content_Context_Ljava_lang_String_Lcom_galrinix_attribution_GalriNixRequestListener_Handler")]
		public abstract void Start (global::Android.Content.Context p0, string p1, global::Com.Galrinix.Attribution.IGalriNixRequestListener p2);


		/// <summary>
		/// SubscribeForDeepLink has two overloads. This one takes only the deep link listener from
		/// com/galrinix/deeplink.
		/// </summary>
		[Register ("subscribeForDeepLink", "(Lcom/galrinix/deeplink/DeepLinkListener;)V", "GetSubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_Handler")]
		public abstract void SubscribeForDeepLink (global::Com.Galrinix.Deeplink.IDeepLinkListener p0);

		/// <summary>
		/// "J" is a Java long, passed by value as C# long. The handler's delegate type ends in long
		/// to match.
		/// </summary>
		[Register ("subscribeForDeepLink", "(Lcom/galrinix/deeplink/DeepLinkListener;J)V", "GetSubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_JHandler")]
		public abstract void SubscribeForDeepLink (global::Com.Galrinix.Deeplink.IDeepLinkListener p0, long p1);

		/// <summary>
		/// UnregisterConversionListener takes no arguments and returns nothing, so it pairs with
		/// the register call that supplied the listener.
		/// </summary>
		[Register ("unregisterConversionListener", "()V", "GetUnregisterConversionListenerHandler")]
		public abstract void UnregisterConversionListener ();

		/// <summary>
		/// This takes a Context and then a string, matching the order in the JNI signature.
		/// </summary>
		[Register ("updateServerUninstallToken", "(Landroid/content/Context;Ljava/lang/String;)V", "GetUpdateServerUninstallToken_Landroid_content_Context_Ljava_lang_String_Handler")]
		public abstract void UpdateServerUninstallToken (global::Android.Content.Context p0, string p1);

		/// <summary>
		/// The signature holds a Context, five strings and a Map, seven parameters in all. The
		/// handler's delegate type therefore has nine IntPtr slots: the env pointer, this, and one
		/// per parameter. The map crosses as IDictionary&lt;string, string&gt;.
		/// </summary>
		[Register ("validateAndLogInAppPurchase", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "GetValidateAndLogInAppPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler")]
		public abstract void ValidateAndLogInAppPurchase (global::Android.Content.Context p0, string p1, string p2, string p3, string p4, string p5, global::System.Collections.Generic.IDictionary<string, string> p6);

		/// <summary>
		/// WaitForCustomerUserId is a single boolean flag, routed like every other "(Z)V" member.
		/// </summary>
		[Register ("waitForCustomerUserId", "(Z)V", "GetWaitForCustomerUserId_ZHandler")]
		public abstract void WaitForCustomerUserId (bool p0);


		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. The
		/// transfer argument says whether the new wrapper owns the passed reference or only borrows
		/// it.
		/// </summary>
		protected GalriNixLib (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This constructor creates a new Java object for a managed subclass instance. It starts
		/// with no handle, via IntPtr.Zero and DoNotTransfer, and builds the Java side below only
		/// if nothing else has already done so.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe GalriNixLib () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the Java object was created first and the runtime
			// is activating this managed peer for it. Creating a second Java object would leave
			// two peers, so the constructor returns here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array has zero length, matching the "()V" Java constructor, which
				// takes no arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// Passing this.GetType() and not typeof(GalriNixLib) makes the Java object be
				// created from the subclass's own Java type. Its overrides can then receive calls
				// from Java.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor.
				// Callbacks made into managed code during Java construction can then find this
				// peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This completes construction by invoking the Java "()V" constructor on the object
				// allocated in the previous step.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This field caches the delegate handed to JNI for setCollectIMEI. It stays null until the
		/// Java type is registered and asks for the handler, and is then reused. Every cb_ field in
		/// this class follows the same rule.
		/// </summary>
		static Delegate cb_setCollectIMEI_Z;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the connector string in SetCollectIMEI's Register
		/// attribute and registers the delegate it returns as the native implementation of
		/// setCollectIMEI. That is why the method has no direct callers in C#.
		/// </summary>
		static Delegate GetSetCollectIMEI_ZHandler ()
		{
			// The delegate is built once and stored, which keeps it referenced so it is not
			// collected while JNI may still call through it. JNINativeWrapper.CreateDelegate wraps
			// n_SetCollectIMEI_Z with the runtime's exception handling for calls that arrive from
			// Java.
			if (cb_setCollectIMEI_Z == null)
				cb_setCollectIMEI_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCollectIMEI_Z);
			return cb_setCollectIMEI_Z;
		}

		/// <summary>
		/// The first two arguments of every n_ method are the JNI environment pointer and the
		/// reference to the Java object the call was made on. The remaining arguments follow the
		/// Java signature: here a single boolean.
		/// </summary>
		static void n_SetCollectIMEI_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// DoNotTransfer is used because native__this is a local reference owned by the current
			// JNI frame, and the JVM frees it when the call returns. The wrapper may use it but
			// must not release it.
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCollectIMEI (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This is the same cache pattern for setCollectAndroidID. Its boolean flows straight
		/// through to SetCollectAndroidID on the managed peer.
		/// </summary>
		static Delegate cb_setCollectAndroidID_Z;
#pragma warning disable 0169
		static Delegate GetSetCollectAndroidID_ZHandler ()
		{
			if (cb_setCollectAndroidID_Z == null)
				cb_setCollectAndroidID_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCollectAndroidID_Z);
			return cb_setCollectAndroidID_Z;
		}

		static void n_SetCollectAndroidID_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCollectAndroidID (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setCollectOaid_Z;
#pragma warning disable 0169
		/// <summary>
		/// [Obsolete] here does not stop registration. The runtime reaches this method through the
		/// name in the connector string, not through a direct reference in code.
		/// </summary>
		[Obsolete]
		static Delegate GetSetCollectOaid_ZHandler ()
		{
			if (cb_setCollectOaid_Z == null)
				cb_setCollectOaid_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCollectOaid_Z);
			return cb_setCollectOaid_Z;
		}

		/// <summary>
		/// This callback for setCollectOaid carries [Obsolete] like its getter. At run time it
		/// still resolves the peer and forwards the boolean.
		/// </summary>
		[Obsolete]
		static void n_SetCollectOaid_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCollectOaid (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the single-string setter setCurrencyCode.
		/// </summary>
		static Delegate cb_setCurrencyCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCurrencyCode_Ljava_lang_String_Handler ()
		{
			if (cb_setCurrencyCode_Ljava_lang_String_ == null)
				cb_setCurrencyCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCurrencyCode_Ljava_lang_String_);
			return cb_setCurrencyCode_Ljava_lang_String_;
		}

		/// <summary>
		/// String arguments arrive as a JNI reference in an IntPtr, not as a C# string, so the
		/// delegate type uses IntPtr for them.
		/// </summary>
		static void n_SetCurrencyCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString builds a managed string from the Java string. DoNotTransfer leaves the
			// local reference to be freed by the JNI frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCurrencyCode (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setCustomerIdAndLogSession_Ljava_lang_String_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetSetCustomerIdAndLogSession_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_setCustomerIdAndLogSession_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_setCustomerIdAndLogSession_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomerIdAndLogSession_Ljava_lang_String_Landroid_content_Context_);
			return cb_setCustomerIdAndLogSession_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Two object references arrive, a string and then a Context, in the order of
		/// "(Ljava/lang/String;Landroid/content/Context;)V".
		/// </summary>
		static void n_SetCustomerIdAndLogSession_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Context is wrapped through GetObject, which returns the managed peer for that
			// Java object, without taking ownership of the frame's reference.
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomerIdAndLogSession (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for setCustomerUserId, which has the same one-string shape as
		/// setCurrencyCode.
		/// </summary>
		static Delegate cb_setCustomerUserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCustomerUserId_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomerUserId_Ljava_lang_String_ == null)
				cb_setCustomerUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomerUserId_Ljava_lang_String_);
			return cb_setCustomerUserId_Ljava_lang_String_;
		}

		static void n_SetCustomerUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomerUserId (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the boolean setter setDebugLog.
		/// </summary>
		static Delegate cb_setDebugLog_Z;
#pragma warning disable 0169
		static Delegate GetSetDebugLog_ZHandler ()
		{
			if (cb_setDebugLog_Z == null)
				cb_setDebugLog_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebugLog_Z);
			return cb_setDebugLog_Z;
		}

		static void n_SetDebugLog_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDebugLog (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the boolean setter setDisableAdvertisingIdentifiers.
		/// </summary>
		static Delegate cb_setDisableAdvertisingIdentifiers_Z;
#pragma warning disable 0169
		static Delegate GetSetDisableAdvertisingIdentifiers_ZHandler ()
		{
			if (cb_setDisableAdvertisingIdentifiers_Z == null)
				cb_setDisableAdvertisingIdentifiers_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDisableAdvertisingIdentifiers_Z);
			return cb_setDisableAdvertisingIdentifiers_Z;
		}

		static void n_SetDisableAdvertisingIdentifiers_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDisableAdvertisingIdentifiers (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the single-string setter setExtension.
		/// </summary>
		static Delegate cb_setExtension_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetExtension_Ljava_lang_String_Handler ()
		{
			if (cb_setExtension_Ljava_lang_String_ == null)
				cb_setExtension_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExtension_Ljava_lang_String_);
			return cb_setExtension_Ljava_lang_String_;
		}

		static void n_SetExtension_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetExtension (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The delegate type Action&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt; counts the env pointer,
		/// this, and the two string references for setHost.
		/// </summary>
		static Delegate cb_setHost_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHost_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setHost_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setHost_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetHost_Ljava_lang_String_Ljava_lang_String_);
			return cb_setHost_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Each string handle is converted separately. The first Java argument becomes p0 and the
		/// second becomes p1, preserving their positions.
		/// </summary>
		static void n_SetHost_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetHost (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the single-string setter setImeiData.
		/// </summary>
		static Delegate cb_setImeiData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetImeiData_Ljava_lang_String_Handler ()
		{
			if (cb_setImeiData_Ljava_lang_String_ == null)
				cb_setImeiData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImeiData_Ljava_lang_String_);
			return cb_setImeiData_Ljava_lang_String_;
		}

		static void n_SetImeiData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetImeiData (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the boolean setter setIsUpdate.
		/// </summary>
		static Delegate cb_setIsUpdate_Z;
#pragma warning disable 0169
		static Delegate GetSetIsUpdate_ZHandler ()
		{
			if (cb_setIsUpdate_Z == null)
				cb_setIsUpdate_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsUpdate_Z);
			return cb_setIsUpdate_Z;
		}

		static void n_SetIsUpdate_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIsUpdate (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setLogLevel_Lcom_galrinix_AFLogger_LogLevel_;
#pragma warning disable 0169
		static Delegate GetSetLogLevel_Lcom_galrinix_AFLogger_LogLevel_Handler ()
		{
			if (cb_setLogLevel_Lcom_galrinix_AFLogger_LogLevel_ == null)
				cb_setLogLevel_Lcom_galrinix_AFLogger_LogLevel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogLevel_Lcom_galrinix_AFLogger_LogLevel_);
			return cb_setLogLevel_Lcom_galrinix_AFLogger_LogLevel_;
		}

		/// <summary>
		/// The nested LogLevel value crosses as an object reference, so it is read through
		/// GetObject as a managed peer, not through GetString or a numeric cast.
		/// </summary>
		static void n_SetLogLevel_Lcom_galrinix_AFLogger_LogLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galrinix.AFLogger.LogLevel p0 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.AFLogger.LogLevel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLogLevel (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The int from "(I)V" is a primitive, so the delegate type carries it as int directly and
		/// no JNI handle is involved.
		/// </summary>
		static Delegate cb_setMinTimeBetweenSessions_I;
#pragma warning disable 0169
		static Delegate GetSetMinTimeBetweenSessions_IHandler ()
		{
			if (cb_setMinTimeBetweenSessions_I == null)
				cb_setMinTimeBetweenSessions_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinTimeBetweenSessions_I);
			return cb_setMinTimeBetweenSessions_I;
		}

		/// <summary>
		/// The int is forwarded to the override exactly as received, with no validation or clamping
		/// on this side.
		/// </summary>
		static void n_SetMinTimeBetweenSessions_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinTimeBetweenSessions (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the single-string setter setOaidData.
		/// </summary>
		static Delegate cb_setOaidData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOaidData_Ljava_lang_String_Handler ()
		{
			if (cb_setOaidData_Ljava_lang_String_ == null)
				cb_setOaidData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOaidData_Ljava_lang_String_);
			return cb_setOaidData_Ljava_lang_String_;
		}

		static void n_SetOaidData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOaidData (p0);
		}
#pragma warning restore 0169

		static Delegate cb_setOneLinkCustomDomain_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOneLinkCustomDomain_arrayLjava_lang_String_Handler ()
		{
			if (cb_setOneLinkCustomDomain_arrayLjava_lang_String_ == null)
				cb_setOneLinkCustomDomain_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOneLinkCustomDomain_arrayLjava_lang_String_);
			return cb_setOneLinkCustomDomain_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Array parameters use a three-step pattern: read the Java array into a managed array,
		/// call the override, then copy the managed elements back.
		/// </summary>
		static void n_SetOneLinkCustomDomain_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray produces a managed string[] from the Java array handle. The cast is needed
			// because GetArray returns an untyped Array.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetOneLinkCustomDomain (p0);
			// The copy-back writes any element changes the override made into the caller's Java
			// array. For example, if an override replaced p0[0] in a two-element array, the Java
			// caller sees the new first element. The guard skips the copy-back when p0 is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static Delegate cb_setOutOfStore_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetOutOfStore_Ljava_lang_String_Handler ()
		{
			if (cb_setOutOfStore_Ljava_lang_String_ == null)
				cb_setOutOfStore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOutOfStore_Ljava_lang_String_);
			return cb_setOutOfStore_Ljava_lang_String_;
		}

		static void n_SetOutOfStore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOutOfStore (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The delegate type covers the env pointer, this, the partner string and the map handle
		/// for setPartnerData.
		/// </summary>
		static Delegate cb_setPartnerData_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetPartnerData_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_setPartnerData_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_setPartnerData_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPartnerData_Ljava_lang_String_Ljava_util_Map_);
			return cb_setPartnerData_Ljava_lang_String_Ljava_util_Map_;
		}

		static void n_SetPartnerData_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.FromJniHandle exposes the java.util.Map as IDictionary<string,
			// Java.Lang.Object>. DoNotTransfer leaves the frame's reference where it is.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetPartnerData (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_setPhoneNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPhoneNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setPhoneNumber_Ljava_lang_String_ == null)
				cb_setPhoneNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPhoneNumber_Ljava_lang_String_);
			return cb_setPhoneNumber_Ljava_lang_String_;
		}

		static void n_SetPhoneNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPhoneNumber (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The delegate type has five IntPtr slots for setPreinstallAttribution: the env pointer,
		/// this and three string references.
		/// </summary>
		static Delegate cb_setPreinstallAttribution_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPreinstallAttribution_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setPreinstallAttribution_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setPreinstallAttribution_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPreinstallAttribution_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_setPreinstallAttribution_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// The three strings are converted one by one, in signature order, and then passed together
		/// to the override.
		/// </summary>
		static void n_SetPreinstallAttribution_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SetPreinstallAttribution (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// This handler for setResolveDeepLinkURLs uses the same array read, call and copy-back
		/// steps as setOneLinkCustomDomain.
		/// </summary>
		static Delegate cb_setResolveDeepLinkURLs_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetResolveDeepLinkURLs_arrayLjava_lang_String_Handler ()
		{
			if (cb_setResolveDeepLinkURLs_arrayLjava_lang_String_ == null)
				cb_setResolveDeepLinkURLs_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResolveDeepLinkURLs_arrayLjava_lang_String_);
			return cb_setResolveDeepLinkURLs_arrayLjava_lang_String_;
		}

		static void n_SetResolveDeepLinkURLs_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetResolveDeepLinkURLs (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static Delegate cb_setSharingFilter_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// This getter is marked [Obsolete] and is still registered by name like the others.
		/// </summary>
		[Obsolete]
		static Delegate GetSetSharingFilter_arrayLjava_lang_String_Handler ()
		{
			if (cb_setSharingFilter_arrayLjava_lang_String_ == null)
				cb_setSharingFilter_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSharingFilter_arrayLjava_lang_String_);
			return cb_setSharingFilter_arrayLjava_lang_String_;
		}

		[Obsolete]
		static void n_SetSharingFilter_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			// After the override returns, a non-null array is written back into the Java array
			// passed to setSharingFilter.
			__this.SetSharingFilter (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for setSharingFilterForAllPartners, which takes no arguments.
		/// </summary>
		static Delegate cb_setSharingFilterForAllPartners;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetSharingFilterForAllPartnersHandler ()
		{
			// With "()V", the delegate type needs only the env pointer and the Java this.
			if (cb_setSharingFilterForAllPartners == null)
				cb_setSharingFilterForAllPartners = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetSharingFilterForAllPartners);
			return cb_setSharingFilterForAllPartners;
		}

		[Obsolete]
		static void n_SetSharingFilterForAllPartners (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSharingFilterForAllPartners ();
		}
#pragma warning restore 0169

		/// <summary>
		/// setSharingFilterForPartners has the same String array shape as setSharingFilter, with
		/// its own cache field.
		/// </summary>
		static Delegate cb_setSharingFilterForPartners_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSharingFilterForPartners_arrayLjava_lang_String_Handler ()
		{
			if (cb_setSharingFilterForPartners_arrayLjava_lang_String_ == null)
				cb_setSharingFilterForPartners_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSharingFilterForPartners_arrayLjava_lang_String_);
			return cb_setSharingFilterForPartners_arrayLjava_lang_String_;
		}

		static void n_SetSharingFilterForPartners_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetSharingFilterForPartners (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the two-argument setUserEmails overload. It is kept apart
		/// from the one-argument overload's cache at cb_setUserEmails_arrayLjava_lang_String_.
		/// </summary>
		static Delegate cb_setUserEmails_Lcom_galrinix_GalriNixProperties_EmailsCryptType_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserEmails_Lcom_galrinix_GalriNixProperties_EmailsCryptType_arrayLjava_lang_String_Handler ()
		{
			if (cb_setUserEmails_Lcom_galrinix_GalriNixProperties_EmailsCryptType_arrayLjava_lang_String_ == null)
				cb_setUserEmails_Lcom_galrinix_GalriNixProperties_EmailsCryptType_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUserEmails_Lcom_galrinix_GalriNixProperties_EmailsCryptType_arrayLjava_lang_String_);
			return cb_setUserEmails_Lcom_galrinix_GalriNixProperties_EmailsCryptType_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Only the String array, p1, is copied back after the call. The crypt type is a single
		/// object reference with nothing to copy.
		/// </summary>
		static void n_SetUserEmails_Lcom_galrinix_GalriNixProperties_EmailsCryptType_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The crypt type is a Java object nested in GalriNixProperties, wrapped by reference
			// with no conversion.
			global::Com.Galrinix.GalriNixProperties.EmailsCryptType p0 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixProperties.EmailsCryptType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Here the array is the second argument, native_p1, so the read and the copy-back both
			// use that handle and not native_p0.
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetUserEmails (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the array-only setUserEmails overload.
		/// </summary>
		static Delegate cb_setUserEmails_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserEmails_arrayLjava_lang_String_Handler ()
		{
			if (cb_setUserEmails_arrayLjava_lang_String_ == null)
				cb_setUserEmails_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUserEmails_arrayLjava_lang_String_);
			return cb_setUserEmails_arrayLjava_lang_String_;
		}

		static void n_SetUserEmails_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetUserEmails (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the one-argument start overload, which takes only a
		/// Context.
		/// </summary>
		static Delegate cb_start_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStart_Landroid_content_Context_Handler ()
		{
			if (cb_start_Landroid_content_Context_ == null)
				cb_start_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Start_Landroid_content_Context_);
			return cb_start_Landroid_content_Context_;
		}

		/// <summary>
		/// The Context arrives as a handle and is wrapped without ownership before being forwarded
		/// to Start(Context).
		/// </summary>
		static void n_Start_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Start (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the two-argument start overload, which adds a string.
		/// </summary>
		static Delegate cb_start_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStart_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_start_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_start_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Start_Landroid_content_Context_Ljava_lang_String_);
			return cb_start_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// The Context is read from native_p0 and the string from native_p1, matching
		/// "(Landroid/content/Context;Ljava/lang/String;)V".
		/// </summary>
		static void n_Start_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Start (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the three-argument start overload, which also passes a
		/// request listener.
		/// </summary>
		static Delegate cb_start_Landroid_content_Context_Ljava_lang_String_Lcom_galrinix_attribution_GalriNixRequestListener_;
#pragma warning disable 0169
		static Delegate GetStart_Landroid_content_Context_Ljava_lang_String_Lcom_galrinix_attribution_GalriNixRequestListener_Handler ()
		{
			if (cb_start_Landroid_content_Context_Ljava_lang_String_Lcom_galrinix_attribution_GalriNixRequestListener_ == null)
				cb_start_Landroid_content_Context_Ljava_lang_String_Lcom_galrinix_attribution_GalriNixRequestListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Start_Landroid_content_Context_Ljava_lang_String_Lcom_galrinix_attribution_GalriNixRequestListener_);
			return cb_start_Landroid_content_Context_Ljava_lang_String_Lcom_galrinix_attribution_GalriNixRequestListener_;
		}

		/// <summary>
		/// The listener handle is wrapped as IGalriNixRequestListener through GetObject, like the
		/// Context, with no transfer of ownership.
		/// </summary>
		static void n_Start_Landroid_content_Context_Ljava_lang_String_Lcom_galrinix_attribution_GalriNixRequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Galrinix.Attribution.IGalriNixRequestListener p2 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Attribution.IGalriNixRequestListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Start (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for stop, whose delegate mixes a primitive and a reference:
		/// Action&lt;IntPtr, IntPtr, bool, IntPtr&gt;.
		/// </summary>
		static Delegate cb_stop_ZLandroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStop_ZLandroid_content_Context_Handler ()
		{
			if (cb_stop_ZLandroid_content_Context_ == null)
				cb_stop_ZLandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_Stop_ZLandroid_content_Context_);
			return cb_stop_ZLandroid_content_Context_;
		}

		/// <summary>
		/// The boolean arrives by value in the third slot and the Context as a handle in the
		/// fourth, mirroring the Z-then-Context signature.
		/// </summary>
		static void n_Stop_ZLandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Stop (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the one-argument SubscribeForDeepLink overload.
		/// </summary>
		static Delegate cb_subscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_;
#pragma warning disable 0169
		static Delegate GetSubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_Handler ()
		{
			if (cb_subscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_ == null)
				cb_subscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_);
			return cb_subscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_;
		}

		static void n_SubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galrinix.Deeplink.IDeepLinkListener p0 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.IDeepLinkListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SubscribeForDeepLink (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the overload that also takes a Java long.
		/// </summary>
		static Delegate cb_subscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_J;
#pragma warning disable 0169
		static Delegate GetSubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_JHandler ()
		{
			if (cb_subscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_J == null)
				cb_subscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_SubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_J);
			return cb_subscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_J;
		}

		/// <summary>
		/// The long arrives by value in the last slot. Only the listener needs wrapping; p1 is
		/// forwarded unchanged.
		/// </summary>
		static void n_SubscribeForDeepLink_Lcom_galrinix_deeplink_DeepLinkListener_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Galrinix.Deeplink.IDeepLinkListener p0 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.IDeepLinkListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SubscribeForDeepLink (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for unregisterConversionListener, which takes no arguments.
		/// </summary>
		static Delegate cb_unregisterConversionListener;
#pragma warning disable 0169
		static Delegate GetUnregisterConversionListenerHandler ()
		{
			if (cb_unregisterConversionListener == null)
				cb_unregisterConversionListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterConversionListener);
			return cb_unregisterConversionListener;
		}

		/// <summary>
		/// There are no arguments to convert, so this only resolves the managed peer and forwards
		/// the call.
		/// </summary>
		static void n_UnregisterConversionListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterConversionListener ();
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for updateServerUninstallToken, which takes a Context followed
		/// by a string.
		/// </summary>
		static Delegate cb_updateServerUninstallToken_Landroid_content_Context_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateServerUninstallToken_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_updateServerUninstallToken_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_updateServerUninstallToken_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateServerUninstallToken_Landroid_content_Context_Ljava_lang_String_);
			return cb_updateServerUninstallToken_Landroid_content_Context_Ljava_lang_String_;
		}

		static void n_UpdateServerUninstallToken_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UpdateServerUninstallToken (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_validateAndLogInAppPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// The Action has nine IntPtr type arguments: two for the env pointer and this, then seven
		/// for the Context, five strings and the map, in signature order.
		/// </summary>
		static Delegate GetValidateAndLogInAppPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_validateAndLogInAppPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_validateAndLogInAppPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ValidateAndLogInAppPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_);
			return cb_validateAndLogInAppPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Each of the seven handles is converted on its own line below. Changing the Java
		/// signature means changing the Register attribute, the delegate type and this conversion
		/// list together.
		/// </summary>
		static void n_ValidateAndLogInAppPurchase_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			// The map is exposed as IDictionary<string, string> here, which matches the abstract
			// member and differs from the Java.Lang.Object-valued maps elsewhere.
			global::System.Collections.Generic.IDictionary<string, string> p6 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p6, JniHandleOwnership.DoNotTransfer);
			__this.ValidateAndLogInAppPurchase (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for setAdditionalData, which takes one map argument.
		/// </summary>
		static Delegate cb_setAdditionalData_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetAdditionalData_Ljava_util_Map_Handler ()
		{
			if (cb_setAdditionalData_Ljava_util_Map_ == null)
				cb_setAdditionalData_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdditionalData_Ljava_util_Map_);
			return cb_setAdditionalData_Ljava_util_Map_;
		}

		/// <summary>
		/// The map is wrapped with string keys and Java.Lang.Object values before forwarding, the
		/// same shape that LogEvent and SendAdRevenue use.
		/// </summary>
		static void n_SetAdditionalData_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAdditionalData (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the single-string setter setAndroidIdData.
		/// </summary>
		static Delegate cb_setAndroidIdData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAndroidIdData_Ljava_lang_String_Handler ()
		{
			if (cb_setAndroidIdData_Ljava_lang_String_ == null)
				cb_setAndroidIdData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAndroidIdData_Ljava_lang_String_);
			return cb_setAndroidIdData_Ljava_lang_String_;
		}

		static void n_SetAndroidIdData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAndroidIdData (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the single-string setter setAppId.
		/// </summary>
		static Delegate cb_setAppId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppId_Ljava_lang_String_);
			return cb_setAppId_Ljava_lang_String_;
		}

		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppId (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the single-string setter setAppInviteOneLink.
		/// </summary>
		static Delegate cb_setAppInviteOneLink_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppInviteOneLink_Ljava_lang_String_Handler ()
		{
			if (cb_setAppInviteOneLink_Ljava_lang_String_ == null)
				cb_setAppInviteOneLink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppInviteOneLink_Ljava_lang_String_);
			return cb_setAppInviteOneLink_Ljava_lang_String_;
		}

		static void n_SetAppInviteOneLink_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppInviteOneLink (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for addPushNotificationDeepLinkPath, the only method here whose
		/// name starts with add. It takes a varargs String array.
		/// </summary>
		static Delegate cb_addPushNotificationDeepLinkPath_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddPushNotificationDeepLinkPath_arrayLjava_lang_String_Handler ()
		{
			if (cb_addPushNotificationDeepLinkPath_arrayLjava_lang_String_ == null)
				cb_addPushNotificationDeepLinkPath_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddPushNotificationDeepLinkPath_arrayLjava_lang_String_);
			return cb_addPushNotificationDeepLinkPath_arrayLjava_lang_String_;
		}

		/// <summary>
		/// The same array pattern applies: read the Java array, call the override, then copy the
		/// managed array back if it is not null.
		/// </summary>
		static void n_AddPushNotificationDeepLinkPath_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.AddPushNotificationDeepLinkPath (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the boolean setter anonymizeUser.
		/// </summary>
		static Delegate cb_anonymizeUser_Z;
#pragma warning disable 0169
		static Delegate GetAnonymizeUser_ZHandler ()
		{
			if (cb_anonymizeUser_Z == null)
				cb_anonymizeUser_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_AnonymizeUser_Z);
			return cb_anonymizeUser_Z;
		}

		static void n_AnonymizeUser_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AnonymizeUser (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for appendParametersToDeepLinkingURL, which takes a string and
		/// a map.
		/// </summary>
		static Delegate cb_appendParametersToDeepLinkingURL_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetAppendParametersToDeepLinkingURL_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_appendParametersToDeepLinkingURL_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_appendParametersToDeepLinkingURL_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AppendParametersToDeepLinkingURL_Ljava_lang_String_Ljava_util_Map_);
			return cb_appendParametersToDeepLinkingURL_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// The string comes first and the map second. The map is wrapped as IDictionary&lt;string,
		/// string&gt;, matching the abstract member.
		/// </summary>
		static void n_AppendParametersToDeepLinkingURL_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AppendParametersToDeepLinkingURL (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the boolean setter enableFacebookDeferredApplinks.
		/// </summary>
		static Delegate cb_enableFacebookDeferredApplinks_Z;
#pragma warning disable 0169
		static Delegate GetEnableFacebookDeferredApplinks_ZHandler ()
		{
			if (cb_enableFacebookDeferredApplinks_Z == null)
				cb_enableFacebookDeferredApplinks_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableFacebookDeferredApplinks_Z);
			return cb_enableFacebookDeferredApplinks_Z;
		}

		static void n_EnableFacebookDeferredApplinks_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableFacebookDeferredApplinks (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Because enableLocationCollection returns an object, the delegate type is Func&lt;IntPtr,
		/// IntPtr, bool, IntPtr&gt;, whose last type argument is the returned JNI handle.
		/// </summary>
		static Delegate cb_enableLocationCollection_Z;
#pragma warning disable 0169
		static Delegate GetEnableLocationCollection_ZHandler ()
		{
			if (cb_enableLocationCollection_Z == null)
				cb_enableLocationCollection_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableLocationCollection_Z);
			return cb_enableLocationCollection_Z;
		}

		/// <summary>
		/// Returning to Java needs a JNI reference, not a managed object, so the managed result has
		/// to be turned back into a handle.
		/// </summary>
		static IntPtr n_EnableLocationCollection_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a new local reference to the Java object behind the
			// returned wrapper. The JVM takes that reference as the method's result when this
			// callback returns.
			return JNIEnv.ToLocalJniHandle (__this.EnableLocationCollection (p0));
		}
#pragma warning restore 0169


		/// <summary>
		/// This caches the callback for getGalriNixUID, a Context-in, String-out method.
		/// </summary>
		static Delegate cb_getGalriNixUID_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetGalriNixUID_Landroid_content_Context_Handler ()
		{
			// The delegate type is Func<IntPtr, IntPtr, IntPtr, IntPtr>: the env pointer, this and
			// the Context in, and a Java string handle out.
			if (cb_getGalriNixUID_Landroid_content_Context_ == null)
				cb_getGalriNixUID_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetGalriNixUID_Landroid_content_Context_);
			return cb_getGalriNixUID_Landroid_content_Context_;
		}

		static IntPtr n_GetGalriNixUID_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
			// NewString builds a new Java string from the managed result and returns a local
			// reference. The JVM uses that reference as the Java method's return value.
			IntPtr __ret = JNIEnv.NewString(__this.GetGalriNixUID(p0));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getAttributionId_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetAttributionId_Landroid_content_Context_Handler ()
		{
			if (cb_getAttributionId_Landroid_content_Context_ == null)
				cb_getAttributionId_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAttributionId_Landroid_content_Context_);
			return cb_getAttributionId_Landroid_content_Context_;
		}

		/// <summary>
		/// This is the same Context-in, String-out conversion as for getGalriNixUID, applied to
		/// GetAttributionId.
		/// </summary>
		static IntPtr n_GetAttributionId_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetAttributionId (p0));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_getOutOfStore_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetOutOfStore_Landroid_content_Context_Handler ()
		{
			if (cb_getOutOfStore_Landroid_content_Context_ == null)
				cb_getOutOfStore_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetOutOfStore_Landroid_content_Context_);
			return cb_getOutOfStore_Landroid_content_Context_;
		}

		/// <summary>
		/// This wraps the Context, calls GetOutOfStore, and returns a new Java string built from
		/// the managed result.
		/// </summary>
		static IntPtr n_GetOutOfStore_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetOutOfStore (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for init. Its Func has three argument handles and one returned
		/// handle.
		/// </summary>
		static Delegate cb_init_Ljava_lang_String_Lcom_galrinix_GalriNixConversionListener_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetInit_Ljava_lang_String_Lcom_galrinix_GalriNixConversionListener_Landroid_content_Context_Handler ()
		{
			if (cb_init_Ljava_lang_String_Lcom_galrinix_GalriNixConversionListener_Landroid_content_Context_ == null)
				cb_init_Ljava_lang_String_Lcom_galrinix_GalriNixConversionListener_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Init_Ljava_lang_String_Lcom_galrinix_GalriNixConversionListener_Landroid_content_Context_);
			return cb_init_Ljava_lang_String_Lcom_galrinix_GalriNixConversionListener_Landroid_content_Context_;
		}

		/// <summary>
		/// The arguments arrive as string, listener, Context, matching the order in the JNI
		/// signature of init.
		/// </summary>
		static IntPtr n_Init_Ljava_lang_String_Lcom_galrinix_GalriNixConversionListener_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galrinix.IGalriNixConversionListener p1 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.IGalriNixConversionListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The GalriNixLib returned by the override goes back to Java as a new local reference,
			// in the same way as in n_EnableLocationCollection_Z.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Init (p0, p1, p2));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_isPreInstalledApp_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsPreInstalledApp_Landroid_content_Context_Handler ()
		{
			if (cb_isPreInstalledApp_Landroid_content_Context_ == null)
				cb_isPreInstalledApp_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPreInstalledApp_Landroid_content_Context_);
			return cb_isPreInstalledApp_Landroid_content_Context_;
		}

		/// <summary>
		/// A Java boolean result needs no handle, so the override's bool is returned as is.
		/// </summary>
		static bool n_IsPreInstalledApp_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsPreInstalledApp (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the three-argument logEvent overload.
		/// </summary>
		static Delegate cb_logEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetLogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_logEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_logEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_LogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_);
			return cb_logEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// The handles are converted in order: the Context as a peer, the event name as a string
		/// and the values as a map, then all three are forwarded.
		/// </summary>
		static void n_LogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p2 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.LogEvent (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for the four-argument logEvent overload, kept apart from the
		/// three-argument one above.
		/// </summary>
		static Delegate cb_logEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Lcom_galrinix_attribution_GalriNixRequestListener_;
#pragma warning disable 0169
		static Delegate GetLogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Lcom_galrinix_attribution_GalriNixRequestListener_Handler ()
		{
			if (cb_logEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Lcom_galrinix_attribution_GalriNixRequestListener_ == null)
				cb_logEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Lcom_galrinix_attribution_GalriNixRequestListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_LogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Lcom_galrinix_attribution_GalriNixRequestListener_);
			return cb_logEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Lcom_galrinix_attribution_GalriNixRequestListener_;
		}

		/// <summary>
		/// This handler is the same as the three-argument one except that a fourth handle is
		/// wrapped as IGalriNixRequestListener and passed along.
		/// </summary>
		static void n_LogEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Map_Lcom_galrinix_attribution_GalriNixRequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p2 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Galrinix.Attribution.IGalriNixRequestListener p3 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Attribution.IGalriNixRequestListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.LogEvent (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for logLocation. The delegate type carries the two doubles by
		/// value after the Context handle.
		/// </summary>
		static Delegate cb_logLocation_Landroid_content_Context_DD;
#pragma warning disable 0169
		static Delegate GetLogLocation_Landroid_content_Context_DDHandler ()
		{
			if (cb_logLocation_Landroid_content_Context_DD == null)
				cb_logLocation_Landroid_content_Context_DD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, double, double>) n_LogLocation_Landroid_content_Context_DD);
			return cb_logLocation_Landroid_content_Context_DD;
		}

		/// <summary>
		/// Only the Context needs conversion. p1 and p2 are already C# doubles, in the same order
		/// the Java caller passed them.
		/// </summary>
		static void n_LogLocation_Landroid_content_Context_DD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1, double p2)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogLocation (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for logSession, which takes a single Context.
		/// </summary>
		static Delegate cb_logSession_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetLogSession_Landroid_content_Context_Handler ()
		{
			if (cb_logSession_Landroid_content_Context_ == null)
				cb_logSession_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LogSession_Landroid_content_Context_);
			return cb_logSession_Landroid_content_Context_;
		}

		static void n_LogSession_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogSession (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This caches the callback for onPause, which takes a single Context.
		/// </summary>
		static Delegate cb_onPause_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetOnPause_Landroid_content_Context_Handler ()
		{
			if (cb_onPause_Landroid_content_Context_ == null)
				cb_onPause_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPause_Landroid_content_Context_);
			return cb_onPause_Landroid_content_Context_;
		}

		/// <summary>
		/// This wraps the Context without taking ownership and forwards it to OnPause on the
		/// resolved peer.
		/// </summary>
		static void n_OnPause_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPause (p0);
		}
#pragma warning restore 0169

		static Delegate cb_performOnAppAttribution_Landroid_content_Context_Ljava_net_URI_;
#pragma warning disable 0169
		/// <summary>
		/// This handler is marked [Obsolete] and is still registered through the connector string
		/// on PerformOnAppAttribution.
		/// </summary>
		[Obsolete]
		static Delegate GetPerformOnAppAttribution_Landroid_content_Context_Ljava_net_URI_Handler ()
		{
			if (cb_performOnAppAttribution_Landroid_content_Context_Ljava_net_URI_ == null)
				cb_performOnAppAttribution_Landroid_content_Context_Ljava_net_URI_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PerformOnAppAttribution_Landroid_content_Context_Ljava_net_URI_);
			return cb_performOnAppAttribution_Landroid_content_Context_Ljava_net_URI_;
		}

		[Obsolete]
		static void n_PerformOnAppAttribution_Landroid_content_Context_Ljava_net_URI_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The URI handle is wrapped as a Java.Net.URI peer, so the override receives a Java
			// object, not a System.Uri.
			global::Java.Net.URI p1 = global::Java.Lang.Object.GetObject<global::Java.Net.URI> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PerformOnAppAttribution (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_performOnDeepLinking_Landroid_content_Intent_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetPerformOnDeepLinking_Landroid_content_Intent_Landroid_content_Context_Handler ()
		{
			if (cb_performOnDeepLinking_Landroid_content_Intent_Landroid_content_Context_ == null)
				cb_performOnDeepLinking_Landroid_content_Intent_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PerformOnDeepLinking_Landroid_content_Intent_Landroid_content_Context_);
			return cb_performOnDeepLinking_Landroid_content_Intent_Landroid_content_Context_;
		}

		/// <summary>
		/// native_p0 is the Intent and native_p1 the Context, the reverse of the Context-first
		/// order most handlers here use.
		/// </summary>
		static void n_PerformOnDeepLinking_Landroid_content_Intent_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PerformOnDeepLinking (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_registerConversionListener_Landroid_content_Context_Lcom_galrinix_GalriNixConversionListener_;
#pragma warning disable 0169
		static Delegate GetRegisterConversionListener_Landroid_content_Context_Lcom_galrinix_GalriNixConversionListener_Handler ()
		{
			if (cb_registerConversionListener_Landroid_content_Context_Lcom_galrinix_GalriNixConversionListener_ == null)
				cb_registerConversionListener_Landroid_content_Context_Lcom_galrinix_GalriNixConversionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterConversionListener_Landroid_content_Context_Lcom_galrinix_GalriNixConversionListener_);
			return cb_registerConversionListener_Landroid_content_Context_Lcom_galrinix_GalriNixConversionListener_;
		}

		/// <summary>
		/// Both arguments are object handles, wrapped through GetObject as the Context and the
		/// conversion listener interface.
		/// </summary>
		static void n_RegisterConversionListener_Landroid_content_Context_Lcom_galrinix_GalriNixConversionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galrinix.IGalriNixConversionListener p1 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.IGalriNixConversionListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RegisterConversionListener (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_registerValidatorListener_Landroid_content_Context_Lcom_galrinix_GalriNixInAppPurchaseValidatorListener_;
#pragma warning disable 0169
		static Delegate GetRegisterValidatorListener_Landroid_content_Context_Lcom_galrinix_GalriNixInAppPurchaseValidatorListener_Handler ()
		{
			if (cb_registerValidatorListener_Landroid_content_Context_Lcom_galrinix_GalriNixInAppPurchaseValidatorListener_ == null)
				cb_registerValidatorListener_Landroid_content_Context_Lcom_galrinix_GalriNixInAppPurchaseValidatorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterValidatorListener_Landroid_content_Context_Lcom_galrinix_GalriNixInAppPurchaseValidatorListener_);
			return cb_registerValidatorListener_Landroid_content_Context_Lcom_galrinix_GalriNixInAppPurchaseValidatorListener_;
		}

		/// <summary>
		/// The validator listener is wrapped as IGalriNixInAppPurchaseValidatorListener before
		/// being forwarded with the Context.
		/// </summary>
		static void n_RegisterValidatorListener_Landroid_content_Context_Lcom_galrinix_GalriNixInAppPurchaseValidatorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Galrinix.IGalriNixInAppPurchaseValidatorListener p1 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.IGalriNixInAppPurchaseValidatorListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RegisterValidatorListener (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_sendAdRevenue_Landroid_content_Context_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSendAdRevenue_Landroid_content_Context_Ljava_util_Map_Handler ()
		{
			if (cb_sendAdRevenue_Landroid_content_Context_Ljava_util_Map_ == null)
				cb_sendAdRevenue_Landroid_content_Context_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendAdRevenue_Landroid_content_Context_Ljava_util_Map_);
			return cb_sendAdRevenue_Landroid_content_Context_Ljava_util_Map_;
		}

		/// <summary>
		/// The Context and the map are both wrapped without taking ownership, then passed to
		/// SendAdRevenue.
		/// </summary>
		static void n_SendAdRevenue_Landroid_content_Context_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendAdRevenue (p0, p1);
		}
#pragma warning restore 0169

		static Delegate cb_sendPushNotificationData_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetSendPushNotificationData_Landroid_app_Activity_Handler ()
		{
			if (cb_sendPushNotificationData_Landroid_app_Activity_ == null)
				cb_sendPushNotificationData_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendPushNotificationData_Landroid_app_Activity_);
			return cb_sendPushNotificationData_Landroid_app_Activity_;
		}

		/// <summary>
		/// The argument is wrapped as Android.App.Activity, matching the
		/// "(Landroid/app/Activity;)V" signature.
		/// </summary>
		static void n_SendPushNotificationData_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendPushNotificationData (p0);
		}
#pragma warning restore 0169

		static Delegate cb_getHostName;
#pragma warning disable 0169
/// <summary>
/// This getter serves the HostName property. Its name must equal the connector
/// "GetGetHostNameHandler" on the property's get accessor.
/// </summary>
static Delegate GetGetHostNameHandler ()
{
	if (cb_getHostName == null)
		cb_getHostName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHostName);
	return cb_getHostName;
}

/// <summary>
/// Property getters use the same callback shape as methods: the env pointer and this in, and a
/// string handle out.
/// </summary>
static IntPtr n_GetHostName (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// The property value read from the managed override is turned into a new Java string and
	// returned as a local reference.
	return JNIEnv.NewString (__this.HostName);
}
#pragma warning restore 0169

static Delegate cb_getHostPrefix;
#pragma warning disable 0169
static Delegate GetGetHostPrefixHandler ()
{
	// This is the lazy cache fill for the HostPrefix getter callback.
	if (cb_getHostPrefix == null)
		cb_getHostPrefix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHostPrefix);
	return cb_getHostPrefix;
}

static IntPtr n_GetHostPrefix (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// This reads HostPrefix from the peer and returns it to Java as a new string reference.
	return JNIEnv.NewString (__this.HostPrefix);
}
#pragma warning restore 0169

static Delegate cb_isStopped;
#pragma warning disable 0169
/// <summary>
/// This getter serves the IsStopped property through the connector "GetIsStoppedHandler".
/// </summary>
static Delegate GetIsStoppedHandler ()
{
	if (cb_isStopped == null)
		cb_isStopped = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStopped);
	return cb_isStopped;
}

static bool n_IsStopped (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// The boolean property value is returned to Java as is, with no handle involved.
	return __this.IsStopped;
}
#pragma warning restore 0169

static Delegate cb_getSdkVersion;
#pragma warning disable 0169
/// <summary>
/// This getter serves the SdkVersion property through the connector "GetGetSdkVersionHandler".
/// </summary>
static Delegate GetGetSdkVersionHandler ()
{
	if (cb_getSdkVersion == null)
		cb_getSdkVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSdkVersion);
	return cb_getSdkVersion;
}

static IntPtr n_GetSdkVersion (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// This reads SdkVersion from the peer and returns it to Java as a new string reference.
	return JNIEnv.NewString (__this.SdkVersion);
}
#pragma warning restore 0169

static Delegate cb_waitForCustomerUserId_Z;
#pragma warning disable 0169
/// <summary>
/// This getter serves waitForCustomerUserId, the last boolean setter bound in this class.
/// </summary>
static Delegate GetWaitForCustomerUserId_ZHandler ()
{
	if (cb_waitForCustomerUserId_Z == null)
		cb_waitForCustomerUserId_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_WaitForCustomerUserId_Z);
	return cb_waitForCustomerUserId_Z;
}

static void n_WaitForCustomerUserId_Z (IntPtr jnienv, IntPtr native__this, bool p0)
{
	global::Com.Galrinix.GalriNixLib __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.GalriNixLib> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// The flag is forwarded unchanged to WaitForCustomerUserId on the managed peer resolved from
	// native__this.
	__this.WaitForCustomerUserId (p0);
}
#pragma warning restore 0169
    }
}
