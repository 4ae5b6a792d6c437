/*
 * Exposes a Java link-building class to .NET code: each managed method and property getter
 * forwards through JNI to the Java method named in its Register attribute, and each also has a
 * static n_ callback so that calls made on the Java side can reach a managed override. Every call
 * goes through the static _members table, which binds to the Java class and finds methods by a
 * "name.signature" key. The setters and AddParameter(s) return a LinkGenerator, so calls can be
 * chained before GenerateLink produces a result, either as a returned string or by handing a
 * Context and a listener to Java. Arguments become JNI local references that are deleted in
 * finally blocks, while returned references are taken over and released once converted.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Galrinix.Share
{
    /// <summary>
    /// DoNotGenerateAcw = true binds this managed type to an existing Java class of the given JNI
    /// name instead of asking for a new Java wrapper class; the name must match the Java class
    /// exactly or the lookup in _members fails.
    /// </summary>
    [global::Android.Runtime.Register("com/galrinix/share/LinkGenerator", DoNotGenerateAcw = true)]
    public class LinkGenerator : global::Java.Lang.Object
    {
        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared _members table; "new" hides the
        /// inherited member of the same name so code in this assembly gets the class handle for
        /// this type rather than for the base.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                // The handle belongs to the class reference that _members holds, so callers must
                // not delete it.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime this type's member table, so the base class routes its own JNI calls
        /// through the same class binding and method cache as the members below.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Class handle the base class uses when deciding whether a virtual call can go straight to
        /// the Java method or must dispatch through the object's actual class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass: when the runtime type of an instance differs from
        /// this type, a subclass is assumed and virtual calls are dispatched through the Java
        /// object's own class so overrides are honoured.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; the runtime uses it when a JNI reference has to
        /// be surfaced as a LinkGenerator, and transfer says whether the new wrapper takes
        /// ownership of that reference.
        /// </summary>
        protected LinkGenerator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/constructor[@name='LinkGenerator' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe LinkGenerator(string p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be attached when this instance is being built as the managed
            // peer of a Java object created first; in that case the Java constructor must not run
            // a second time.
            if (Handle != IntPtr.Zero)
                return;

            // The string is converted to a JNI local reference before any Java work starts, and
            // the finally block deletes it however the construction ends.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // One slot for the single String argument of the "(Ljava/lang/String;)V"
                // constructor; stackalloc keeps the argument block on the stack for the length of
                // this call only.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                // The runtime type is passed instead of LinkGenerator, so constructing a managed
                // subclass creates an instance of the Java class registered for that subclass.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", ((object)this).GetType(), __args);
                // The Java object must be attached to this wrapper before FinishCreateInstance
                // runs, because that step receives "this" and works on its handle;
                // TransferLocalRef means the wrapper takes over the local reference and the caller
                // must not delete it.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same signature and argument block used to
                // allocate the object; the signature string must match the one given to
                // StartCreateInstance.
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Deletes only the argument string's reference; the new object's reference was
                // handed to SetHandle and is owned by the wrapper now.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached JNI delegate for getBrandDomain, null until the runtime first asks for it.
        /// </summary>
        static Delegate cb_getBrandDomain;
        /// <summary>
        /// The runtime finds this method by the name given in the third argument of the Register
        /// attribute on the BrandDomain getter, and calls it when a managed subclass overriding
        /// BrandDomain needs its Java-side entry point; the delegate is built once and reused.
        /// </summary>
        static Delegate GetGetBrandDomainHandler()
        {
            // Wrapping through JNINativeWrapper lets the runtime handle a managed exception thrown
            // by the callback instead of letting it cross into Java.
            if (cb_getBrandDomain == null)
                cb_getBrandDomain = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetBrandDomain);
            return cb_getBrandDomain;
        }

        /// <summary>
        /// Entry point Java reaches when getBrandDomain is called on an object whose managed peer
        /// overrides BrandDomain: it finds the peer, reads the property, and returns a new Java
        /// string local reference to the caller.
        /// </summary>
        static IntPtr n_GetBrandDomain(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the Java caller for the duration of
            // the callback; taking it over would release a reference Java still uses.
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The returned local reference is handed back to Java, which owns it from here, so
            // nothing here deletes it.
            return JNIEnv.NewString(__this.BrandDomain);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the value through Java's getBrandDomain; virtual so a subclass can override it, in
        /// which case Java calls arrive through n_GetBrandDomain.
        /// </summary>
        public virtual unsafe string BrandDomain
        {
            [global::Android.Runtime.Register("getBrandDomain", "()Ljava/lang/String;", "GetGetBrandDomainHandler")]
            get
            {
                // The key is the Java method name, a dot, and the JNI signature;
                // "()Ljava/lang/String;" means no arguments and a String result, and a wrong key
                // makes the method lookup fail at run time.
                const string __id = "getBrandDomain.()Ljava/lang/String;";
                try
                {
                    // A null argument pointer is passed because the method takes no parameters.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets the conversion release the returned local reference
                    // after copying its characters into a .NET string, so no JNI reference is kept
                    // after the getter returns.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same lazily built delegate cache as for getBrandDomain, here for getCampaign.
        /// </summary>
        static Delegate cb_getCampaign;
        static Delegate GetGetCampaignHandler()
        {
            if (cb_getCampaign == null)
                cb_getCampaign = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCampaign);
            return cb_getCampaign;
        }

        /// <summary>
        /// Callback for Java calls of getCampaign: it looks up the managed peer without taking
        /// ownership, reads Campaign, and returns a fresh Java string reference that Java then
        /// owns.
        /// </summary>
        static IntPtr n_GetCampaign(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Campaign);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the campaign value held by the Java object; each read is a new JNI call, so the
        /// value reflects the latest SetCampaign on the Java side.
        /// </summary>
        public virtual unsafe string Campaign
        {
            [global::Android.Runtime.Register("getCampaign", "()Ljava/lang/String;", "GetGetCampaignHandler")]
            get
            {
                const string __id = "getCampaign.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for getChannel, created on first request from the runtime and reused
        /// afterwards.
        /// </summary>
        static Delegate cb_getChannel;
        static Delegate GetGetChannelHandler()
        {
            if (cb_getChannel == null)
                cb_getChannel = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetChannel);
            return cb_getChannel;
        }

        /// <summary>
        /// Java-side entry point for getChannel on a managed subclass; it follows the same peer
        /// lookup and string return as the other getter callbacks.
        /// </summary>
        static IntPtr n_GetChannel(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Channel);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the channel value through getChannel; the returned local reference is released
        /// once it has been converted to a .NET string.
        /// </summary>
        public virtual unsafe string Channel
        {
            [global::Android.Runtime.Register("getChannel", "()Ljava/lang/String;", "GetGetChannelHandler")]
            get
            {
                const string __id = "getChannel.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for getMediaSource, built on first use.
        /// </summary>
        static Delegate cb_getMediaSource;
        static Delegate GetGetMediaSourceHandler()
        {
            if (cb_getMediaSource == null)
                cb_getMediaSource = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMediaSource);
            return cb_getMediaSource;
        }

        /// <summary>
        /// Bridges Java calls of getMediaSource to a managed override of MediaSource and returns
        /// the result as a new Java string local reference.
        /// </summary>
        static IntPtr n_GetMediaSource(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.MediaSource);
        }
#pragma warning restore 0169

        /// <summary>
        /// Unlike the other getters, no matching setter appears in this class, so the value can
        /// only be read here.
        /// </summary>
        public virtual unsafe string MediaSource
        {
            [global::Android.Runtime.Register("getMediaSource", "()Ljava/lang/String;", "GetGetMediaSourceHandler")]
            get
            {
                const string __id = "getMediaSource.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for getUserParams, built the first time the runtime asks for it.
        /// </summary>
        static Delegate cb_getUserParams;
        static Delegate GetGetUserParamsHandler()
        {
            if (cb_getUserParams == null)
                cb_getUserParams = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetUserParams);
            return cb_getUserParams;
        }

        /// <summary>
        /// Java-side entry point for getUserParams; the managed dictionary result has to be turned
        /// back into a java.util.Map reference before Java can use it.
        /// </summary>
        static IntPtr n_GetUserParams(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle produces a java.util.Map local reference from the managed
            // dictionary, and that reference is handed to the Java caller as the return value.
            return JavaDictionary<string, string>.ToLocalJniHandle(__this.UserParams);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the parameter map through getUserParams, whose signature "()Ljava/util/Map;"
        /// returns a java.util.Map that is surfaced here as a string-to-string dictionary.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> UserParams
        {
            [global::Android.Runtime.Register("getUserParams", "()Ljava/util/Map;", "GetGetUserParamsHandler")]
            get
            {
                const string __id = "getUserParams.()Ljava/util/Map;";
                try
                {
                    // No arguments are needed; the result is a Java Map reference that the next
                    // step takes ownership of.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // FromJniHandle takes over the returned local reference and wraps the map as
                    // an IDictionary; the key and value types are assumed to be strings here.
                    return JavaDictionary<string, string>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='addParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        static Delegate cb_addParameter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for addParameter, whose JNI signature takes two Strings and returns a
        /// LinkGenerator.
        /// </summary>
        static Delegate GetAddParameter_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_addParameter_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_addParameter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_AddParameter_Ljava_lang_String_Ljava_lang_String_);
            return cb_addParameter_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for Java calls of addParameter on a managed subclass: both strings are read
        /// without taking ownership, the managed override runs, and its result goes back to Java as
        /// a local reference.
        /// </summary>
        static IntPtr n_AddParameter_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each argument is copied into a .NET string; DoNotTransfer leaves the Java references
            // for the Java caller to release.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // Whatever LinkGenerator the override returns, including null, is what Java receives.
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.AddParameter(p0, p1);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards one key/value pair to Java's addParameter and returns the LinkGenerator the
        /// Java method gives back, which lets calls be chained; the JNI signature
        /// "(Ljava/lang/String;Ljava/lang/String;)L...LinkGenerator;" reads as two String arguments
        /// and a LinkGenerator result.
        /// </summary>
        [global::Android.Runtime.Register("addParameter", "(Ljava/lang/String;Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetAddParameter_Ljava_lang_String_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator AddParameter(string p0, string p1)
        {
            // Both strings are converted before the try block, so the finally block can delete
            // each of them once the call is over.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                // The argument block holds two entries in parameter order, so p0 is passed as the
                // first Java argument and p1 as the second.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("addParameter.(Ljava/lang/String;Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                // GetObject takes over the returned local reference and maps it to a managed
                // LinkGenerator wrapper.
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Both argument references are deleted even when the Java call throws, so repeated
                // failing calls do not build up local references.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='addParameters' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        static Delegate cb_addParameters_Ljava_util_Map_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for addParameters, which takes a java.util.Map and returns a
        /// LinkGenerator.
        /// </summary>
        static Delegate GetAddParameters_Ljava_util_Map_Handler()
        {
            if (cb_addParameters_Ljava_util_Map_ == null)
                cb_addParameters_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_AddParameters_Ljava_util_Map_);
            return cb_addParameters_Ljava_util_Map_;
        }

        /// <summary>
        /// Java-side entry point for addParameters: the incoming Map is wrapped as a dictionary
        /// without taking ownership and passed to the managed override.
        /// </summary>
        static IntPtr n_AddParameters_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The wrapper stays tied to the caller's Java map reference, and DoNotTransfer means
            // the Java caller keeps ownership of it.
            global::System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.AddParameters(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards a whole dictionary of parameters to Java's addParameters in a single JNI call
        /// and returns the resulting LinkGenerator for chaining.
        /// </summary>
        [global::Android.Runtime.Register("addParameters", "(Ljava/util/Map;)Lcom/galrinix/share/LinkGenerator;", "GetAddParameters_Ljava_util_Map_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator AddParameters(global::System.Collections.Generic.IDictionary<string, string> p0)
        {
            // Converts the managed dictionary into a java.util.Map local reference for the
            // argument; the finally block deletes that reference after the call.
            IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("addParameters.(Ljava/util/Map;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
                // Keeps the dictionary reachable until the Java call has returned, so if it is a
                // wrapper around a Java map, that map cannot be collected while its handle is
                // still in use.
                GC.KeepAlive(p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='generateLink' and count(parameter)=0]"
        static Delegate cb_generateLink;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for the parameterless generateLink, created on first use.
        /// </summary>
        static Delegate GetGenerateLinkHandler()
        {
            if (cb_generateLink == null)
                cb_generateLink = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GenerateLink);
            return cb_generateLink;
        }

        /// <summary>
        /// Entry point for Java calls of the parameterless generateLink on a managed subclass; the
        /// string built by the managed override is returned to Java as a new local reference.
        /// </summary>
        static IntPtr n_GenerateLink(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.GenerateLink());
        }
#pragma warning restore 0169

        /// <summary>
        /// Asks Java to build the link from the values set so far and returns it as a string; this
        /// overload runs synchronously and takes no arguments, so its output depends only on the
        /// earlier setter calls on this object.
        /// </summary>
        [global::Android.Runtime.Register("generateLink", "()Ljava/lang/String;", "GetGenerateLinkHandler")]
        public unsafe virtual string GenerateLink()
        {
            const string __id = "generateLink.()Ljava/lang/String;";
            try
            {
                // The signature "()Ljava/lang/String;" means no arguments, so no argument block is
                // built.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='generateLink' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.galrinix.CreateOneLinkHttpTask.ResponseListener']]"
        static Delegate cb_generateLink_Landroid_content_Context_Lcom_galrinix_CreateOneLinkHttpTask_ResponseListener_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for the generateLink overload taking a Context and a listener; it
        /// returns nothing, which is why its delegate type differs from the other callbacks.
        /// </summary>
        static Delegate GetGenerateLink_Landroid_content_Context_Lcom_galrinix_CreateOneLinkHttpTask_ResponseListener_Handler()
        {
            if (cb_generateLink_Landroid_content_Context_Lcom_galrinix_CreateOneLinkHttpTask_ResponseListener_ == null)
                cb_generateLink_Landroid_content_Context_Lcom_galrinix_CreateOneLinkHttpTask_ResponseListener_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_GenerateLink_Landroid_content_Context_Lcom_galrinix_CreateOneLinkHttpTask_ResponseListener_);
            return cb_generateLink_Landroid_content_Context_Lcom_galrinix_CreateOneLinkHttpTask_ResponseListener_;
        }

        /// <summary>
        /// Java-side entry point for the two-argument generateLink: both objects are mapped to
        /// their managed wrappers and the managed override is called; there is no return value to
        /// marshal back.
        /// </summary>
        static void n_GenerateLink_Landroid_content_Context_Lcom_galrinix_CreateOneLinkHttpTask_ResponseListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Context is looked up as a managed wrapper around the Java reference;
            // DoNotTransfer leaves ownership with the Java caller.
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The listener reference is mapped to the managed interface type from the listener's
            // own binding, again without taking ownership.
            global::Com.Galrinix.CreateOneLinkHttpTask.IResponseListener p1 = global::Java.Lang.Object.GetObject<global::Com.Galrinix.CreateOneLinkHttpTask.IResponseListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.GenerateLink(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes a Context and a listener to Java's generateLink; the method returns nothing, so
        /// any outcome has to reach the caller through the listener object.
        /// </summary>
        [global::Android.Runtime.Register("generateLink", "(Landroid/content/Context;Lcom/galrinix/CreateOneLinkHttpTask$ResponseListener;)V", "GetGenerateLink_Landroid_content_Context_Lcom_galrinix_CreateOneLinkHttpTask_ResponseListener_Handler")]
        public unsafe virtual void GenerateLink(global::Android.Content.Context p0, global::Com.Galrinix.CreateOneLinkHttpTask.IResponseListener p1)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null Context is passed to Java as a zero handle, which JNI treats as a Java
                // null; a non-null argument is passed by its existing handle, so no new reference
                // is created and none has to be deleted.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // The explicit cast to Java.Lang.Object throws InvalidCastException when the
                // listener implementation does not derive from Java.Lang.Object, because only such
                // objects have a Java handle to pass.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // Void JNI call: nothing comes back here, and the argument handles stay owned by
                // their wrappers.
                _members.InstanceMethods.InvokeVirtualVoidMethod("generateLink.(Landroid/content/Context;Lcom/galrinix/CreateOneLinkHttpTask$ResponseListener;)V", this, __args);
            }
            finally
            {
                // Both arguments are kept reachable until the call ends; otherwise their wrappers
                // could be collected mid-call and the handles passed in the argument block could
                // be released.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setBaseDeeplink' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate cb_setBaseDeeplink_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setBaseDeeplink, created on first request.
        /// </summary>
        static Delegate GetSetBaseDeeplink_Ljava_lang_String_Handler()
        {
            if (cb_setBaseDeeplink_Ljava_lang_String_ == null)
                cb_setBaseDeeplink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetBaseDeeplink_Ljava_lang_String_);
            return cb_setBaseDeeplink_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point for Java calls of setBaseDeeplink on a managed subclass; the string is read
        /// without taking ownership, the override runs, and its returned LinkGenerator goes back to
        /// Java as a local reference.
        /// </summary>
        static IntPtr n_SetBaseDeeplink_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetBaseDeeplink(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends one string to Java's setBaseDeeplink and returns the LinkGenerator the Java method
        /// hands back, so further calls can be chained.
        /// </summary>
        [global::Android.Runtime.Register("setBaseDeeplink", "(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetBaseDeeplink_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetBaseDeeplink(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                // Signature "(Ljava/lang/String;)L...LinkGenerator;": one String argument and a
                // LinkGenerator result; the same shape is used by every single-string setter in
                // this class.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setBaseDeeplink.(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setBaseURL' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        static Delegate cb_setBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setBaseURL, the only method here that takes three strings.
        /// </summary>
        static Delegate GetSetBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_setBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_setBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_L)n_SetBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_setBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-side entry point for setBaseURL: each of the three strings is copied into .NET in
        /// argument order before the managed override is called.
        /// </summary>
        static IntPtr n_SetBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetBaseURL(p0, p1, p2);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends three strings to Java's setBaseURL in parameter order and returns the
        /// LinkGenerator it hands back; passing the strings in a different order changes which Java
        /// parameter receives each.
        /// </summary>
        [global::Android.Runtime.Register("setBaseURL", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetBaseURL_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetBaseURL(string p0, string p1, string p2)
        {
            // All three strings are converted up front so that a single finally block can release
            // each reference after the call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                __args[2] = new JniArgumentValue(native_p2);
                // The argument block carries p0, p1 and p2 in slots 0, 1 and 2, matching the three
                // String entries in the signature.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setBaseURL.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Each of the three local references is deleted even when the Java call throws.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setBrandDomain' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate cb_setBrandDomain_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setBrandDomain, built on first use; the BrandDomain getter reads
        /// back what this setter stores on the Java side.
        /// </summary>
        static Delegate GetSetBrandDomain_Ljava_lang_String_Handler()
        {
            if (cb_setBrandDomain_Ljava_lang_String_ == null)
                cb_setBrandDomain_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetBrandDomain_Ljava_lang_String_);
            return cb_setBrandDomain_Ljava_lang_String_;
        }

        static IntPtr n_SetBrandDomain_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetBrandDomain(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sets the brand domain on the Java object and returns the LinkGenerator from Java; a
        /// later read of BrandDomain goes back to Java for the value.
        /// </summary>
        [global::Android.Runtime.Register("setBrandDomain", "(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetBrandDomain_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetBrandDomain(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setBrandDomain.(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate cb_setCampaign_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setCampaign, created on first request from the runtime.
        /// </summary>
        static Delegate GetSetCampaign_Ljava_lang_String_Handler()
        {
            if (cb_setCampaign_Ljava_lang_String_ == null)
                cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetCampaign_Ljava_lang_String_);
            return cb_setCampaign_Ljava_lang_String_;
        }

        static IntPtr n_SetCampaign_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetCampaign(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the campaign string to Java's setCampaign; the Campaign getter reads the value
        /// back through a separate JNI call.
        /// </summary>
        [global::Android.Runtime.Register("setCampaign", "(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetCampaign_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetCampaign(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setCampaign.(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setChannel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate cb_setChannel_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setChannel, created once and reused.
        /// </summary>
        static Delegate GetSetChannel_Ljava_lang_String_Handler()
        {
            if (cb_setChannel_Ljava_lang_String_ == null)
                cb_setChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetChannel_Ljava_lang_String_);
            return cb_setChannel_Ljava_lang_String_;
        }

        static IntPtr n_SetChannel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetChannel(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the channel string to Java's setChannel and returns the LinkGenerator from Java
        /// for chaining; Channel reads the value back.
        /// </summary>
        [global::Android.Runtime.Register("setChannel", "(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetChannel_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetChannel(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setChannel.(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setDeeplinkPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate cb_setDeeplinkPath_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setDeeplinkPath, built on first use.
        /// </summary>
        static Delegate GetSetDeeplinkPath_Ljava_lang_String_Handler()
        {
            if (cb_setDeeplinkPath_Ljava_lang_String_ == null)
                cb_setDeeplinkPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetDeeplinkPath_Ljava_lang_String_);
            return cb_setDeeplinkPath_Ljava_lang_String_;
        }

        static IntPtr n_SetDeeplinkPath_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetDeeplinkPath(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the deeplink path string to Java's setDeeplinkPath; like the other setters, it
        /// deletes its argument reference in the finally block and takes over the returned one.
        /// </summary>
        [global::Android.Runtime.Register("setDeeplinkPath", "(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetDeeplinkPath_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetDeeplinkPath(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setDeeplinkPath.(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setReferrerCustomerId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate cb_setReferrerCustomerId_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setReferrerCustomerId, created on first request.
        /// </summary>
        static Delegate GetSetReferrerCustomerId_Ljava_lang_String_Handler()
        {
            if (cb_setReferrerCustomerId_Ljava_lang_String_ == null)
                cb_setReferrerCustomerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetReferrerCustomerId_Ljava_lang_String_);
            return cb_setReferrerCustomerId_Ljava_lang_String_;
        }

        static IntPtr n_SetReferrerCustomerId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetReferrerCustomerId(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the string to Java's setReferrerCustomerId and returns the LinkGenerator it
        /// produces; no getter for this value appears in this class.
        /// </summary>
        [global::Android.Runtime.Register("setReferrerCustomerId", "(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetReferrerCustomerId_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetReferrerCustomerId(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setReferrerCustomerId.(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setReferrerImageURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate cb_setReferrerImageURL_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setReferrerImageURL, built once and reused.
        /// </summary>
        static Delegate GetSetReferrerImageURL_Ljava_lang_String_Handler()
        {
            if (cb_setReferrerImageURL_Ljava_lang_String_ == null)
                cb_setReferrerImageURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetReferrerImageURL_Ljava_lang_String_);
            return cb_setReferrerImageURL_Ljava_lang_String_;
        }

        static IntPtr n_SetReferrerImageURL_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetReferrerImageURL(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the string to Java's setReferrerImageURL unchanged; no check is made here on
        /// whether it is a well-formed URL.
        /// </summary>
        [global::Android.Runtime.Register("setReferrerImageURL", "(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetReferrerImageURL_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetReferrerImageURL(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setReferrerImageURL.(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setReferrerName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate cb_setReferrerName_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setReferrerName, created on first use.
        /// </summary>
        static Delegate GetSetReferrerName_Ljava_lang_String_Handler()
        {
            if (cb_setReferrerName_Ljava_lang_String_ == null)
                cb_setReferrerName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetReferrerName_Ljava_lang_String_);
            return cb_setReferrerName_Ljava_lang_String_;
        }

        static IntPtr n_SetReferrerName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetReferrerName(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the string to Java's setReferrerName and returns the LinkGenerator from Java for
        /// further chained calls.
        /// </summary>
        [global::Android.Runtime.Register("setReferrerName", "(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetReferrerName_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetReferrerName(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setReferrerName.(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galrinix.share']/class[@name='LinkGenerator']/method[@name='setReferrerUID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate cb_setReferrerUID_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for setReferrerUID, built on the runtime's first request.
        /// </summary>
        static Delegate GetSetReferrerUID_Ljava_lang_String_Handler()
        {
            if (cb_setReferrerUID_Ljava_lang_String_ == null)
                cb_setReferrerUID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SetReferrerUID_Ljava_lang_String_);
            return cb_setReferrerUID_Ljava_lang_String_;
        }

        static IntPtr n_SetReferrerUID_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Galrinix.Share.LinkGenerator __this = global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Galrinix.Share.LinkGenerator __ret = __this.SetReferrerUID(p0);
            return JNIEnv.ToLocalJniHandle(__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the string to Java's setReferrerUID, converting it to a local reference for the
        /// call and deleting that reference afterwards, and returns the LinkGenerator the Java
        /// method gives back.
        /// </summary>
        [global::Android.Runtime.Register("setReferrerUID", "(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", "GetSetReferrerUID_Ljava_lang_String_Handler")]
        public unsafe virtual global::Com.Galrinix.Share.LinkGenerator SetReferrerUID(string p0)
        {
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("setReferrerUID.(Ljava/lang/String;)Lcom/galrinix/share/LinkGenerator;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Share.LinkGenerator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Shared member table for every call in this class: it binds to the Java class named by
        /// the JNI path and caches method and constructor lookups by their "name.signature" keys;
        /// the JNI name must match the one in the Register attribute on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galrinix/share/LinkGenerator", typeof(LinkGenerator));
    }
}
