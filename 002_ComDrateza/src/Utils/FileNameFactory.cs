/*
 * Gives .NET code access to a Java class that hands out file and folder paths, and lets a C#
 * subclass supply those paths back to Java. Calls out to Java turn .NET arguments into JNI values,
 * call the Java member named by an id string through the shared _members table, and turn the
 * returned Java string into a .NET string. Calls in from Java go the other way: a Get...Handler
 * connector builds and caches a delegate around an n_ method. That method maps the raw JNI handles
 * to managed objects, runs the managed virtual member, and returns a new Java string. The Context,
 * CustomerName and WantedCustomerName properties read and write Java fields directly, so those
 * values live on the Java side, not in .NET fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']"
    [global::Android.Runtime.Register("com/drateza/utils/FileNameFactory", DoNotGenerateAcw=true)]
    public abstract class FileNameFactory : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached callback delegates, one per overridable Java method. Each starts null and is
        /// filled by its matching Get...Handler method on first request, then handed out again on
        /// later requests instead of building a new wrapper.
        /// </summary>
        static Delegate cb_getAnalyticsIDFilePath;
        static Delegate cb_getCacheFolderPath;
        /// <summary>
        /// Backs the abstract CacheFolderPathNative. Java can only reach a subclass's value through
        /// this delegate, because the abstract property has no managed call into Java.
        /// </summary>
        static Delegate cb_getCacheFolderPathNative;
        static Delegate cb_getLocalFolderPath;
        static Delegate cb_getLocalFolderPathNative;
        static Delegate cb_getMapsFilePath;
        static Delegate cb_getServicesFilePath;
        static Delegate cb_getStylesFilePath;
        static Delegate cb_getBeaconDataFilePath_Lcom_drateza_maps_DratezaMap_;
        static Delegate cb_getImageFilePath_Ljava_lang_String_;
        static Delegate cb_getMapDataFilePath_Lcom_drateza_maps_DratezaMap_;
        /// <summary>
        /// Name carries the full parameter list of getMapTilesFilePath, including the trailing
        /// double. This keeps it apart from the three-argument folder variant on the next line.
        /// </summary>
        static Delegate cb_getMapTilesFilePath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_D;
        static Delegate cb_getMapTilesFolderPath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_;
        static Delegate cb_getNavigationNodesFilePath_Lcom_drateza_maps_DratezaMap_;
        static Delegate cb_getPositioningDatabaseFolderPath_Lcom_drateza_maps_DratezaMap_;
        static Delegate cb_getPositioningDatabaseManifestFilePath_Lcom_drateza_maps_DratezaMap_;
        static Delegate cb_getPositioningDatabaseVersionFilePath_Lcom_drateza_maps_DratezaMap_;
        static Delegate cb_getTileManifestFilePath_Lcom_drateza_maps_DratezaMap_;
        static Delegate cb_getTileManifestVersionFilePath_Lcom_drateza_maps_DratezaMap_;
        static Delegate cb_getTranslationsPath_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/field[@name='context']"
		[Register ("context")]
        public static global::Android.Content.Context? Context {
			// Reads the static Java field, not a .NET backing field. The local reference from
			// GetObjectValue goes to GetObject with TransferLocalRef, which takes it over, so no
			// separate delete is needed here.
			get {
				// The id is the Java field name, a dot, and the JNI type descriptor. Both parts
				// must match the Java class exactly or the field lookup fails at run time.
				const string __id = "context.Landroid/content/Context;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Stores value into the static Java field. The field keeps the object itself, so the
			// temporary local handle made below can be released straight after the store.
			set {
				const string __id = "context.Landroid/content/Context;";
			
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					// SetValue is inside try so the local handle is freed even when the store
					// throws, for example when the field id cannot be resolved.
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/field[@name='customerName']"
		[Register ("customerName")]
        protected string CustomerName {
			// Reads the customerName field of this particular Java object, so each instance can
			// hold its own value. GetString with TransferLocalRef copies the text and releases the
			// local reference it came with.
			get {
				const string __id = "customerName.Ljava/lang/String;";
			
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "customerName.Ljava/lang/String;";
			
				// NewString creates a Java string from value as a new local reference owned by
				// this setter. The finally block deletes it once the field holds the string
				// object.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/field[@name='wantedCustomerName']"
		[Register ("wantedCustomerName")]
        protected static string WantedCustomerName {
			// Same field pattern as Context but for a string. The field is static on the Java
			// class, so one value is shared by every FileNameFactory instance.
			get {
				const string __id = "wantedCustomerName.Ljava/lang/String;";
			
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "wantedCustomerName.Ljava/lang/String;";
			
				// The local Java string is released in finally after the store, on success or
				// failure, as in the instance setter above.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	
		/// <summary>
		/// Raw JNI handle of the Java class that _members resolved from the registered class name.
		/// It is the same handle ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base Java.Lang.Object this class's member table. Every field, method and
			// constructor lookup by id string in this file goes through that table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports this binding's Java class handle to the base Java.Lang.Object, taken from
			// the same _members table as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports FileNameFactory as the managed type paired with that Java class.
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value says whether
		/// the new wrapper takes over the given JNI reference or only borrows it.
		/// </summary>
		protected FileNameFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table binding the Java class name to this type. Every id string in the file is
		/// resolved against it, so the name must match the Register attribute on the class. Fields,
		/// methods and the constructor are found by name and signature at first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/utils/FileNameFactory", typeof (FileNameFactory));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/constructor[@name='FileNameFactory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe FileNameFactory (string? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this managed object is already bound to a Java object, as
			// when the Java side created the peer first. Making a second Java instance here would
			// leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;
		
			// p0 becomes a new local Java string for the constructor argument. It is released in
			// finally after the Java constructor has run, whether or not construction succeeded.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One argument slot, matching the single String parameter in the
				// (Ljava/lang/String;)V signature.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Passing GetType() rather than the base type means a C# subclass gets an object
				// of its own Java class. Java calls on that object can then reach the subclass
				// overrides through the n_ methods.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// The handle is stored before FinishCreateInstance. If the Java constructor calls
				// back into overridden methods, the n_ callbacks then find this object already
				// bound.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the newly allocated object with the same argument
				// array used to start creation.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	
		/// <summary>
		/// Connector named in the Register attribute of AnalyticsIDFilePath. It is asked for a
		/// delegate when native methods are registered for a Java class backing a managed subclass.
		/// </summary>
		static Delegate GetGetAnalyticsIDFilePathHandler ()
		{
			// CreateDelegate wraps n_GetAnalyticsIDFilePath for use across JNI, matching its
			// signature: environment pointer and this handle in, a JNI reference out. The result
			// is cached in cb_getAnalyticsIDFilePath.
			if (cb_getAnalyticsIDFilePath == null)
				cb_getAnalyticsIDFilePath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAnalyticsIDFilePath);
			return cb_getAnalyticsIDFilePath;
		}
	
		/// <summary>
		/// Java enters here when getAnalyticsIDFilePath is called on an object backed by a managed
		/// subclass. The this handle is looked up with DoNotTransfer because JNI owns references
		/// passed to native methods and frees them itself.
		/// </summary>
		static IntPtr n_GetAnalyticsIDFilePath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed virtual property, so an override's value is the one Java receives.
			// NewString wraps it as a new local reference that becomes the Java return value.
			return global::Android.Runtime.JNIEnv.NewString (__this.AnalyticsIDFilePath);
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getAnalyticsIDFilePath' and count(parameter)=0]"
		public virtual unsafe string? AnalyticsIDFilePath {
			// The getter calls the Java method of the same registered name. The third Register
			// argument ties it to GetGetAnalyticsIDFilePathHandler so a C# override can be wired
			// to Java.
			[Register ("getAnalyticsIDFilePath", "()Ljava/lang/String;", "GetGetAnalyticsIDFilePathHandler")]
			get {
				const string __id = "getAnalyticsIDFilePath.()Ljava/lang/String;";
			
				// No arguments are passed, so the argument pointer is null. The call is resolved
				// by the id's name and signature through _members.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is consumed here. A null Java string comes back as
				// a null .NET string, which the nullable return type allows.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Connector for CacheFolderPath. It caches its delegate in cb_getCacheFolderPath on first
		/// request, like the other handlers in this file.
		/// </summary>
		static Delegate GetGetCacheFolderPathHandler ()
		{
			if (cb_getCacheFolderPath == null)
				cb_getCacheFolderPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCacheFolderPath);
			return cb_getCacheFolderPath;
		}
	
		/// <summary>
		/// Callback from Java for getCacheFolderPath. It resolves the managed peer without taking
		/// over the borrowed this reference.
		/// </summary>
		static IntPtr n_GetCacheFolderPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed CacheFolderPath, so an override replaces the Java implementation's
			// result for Java callers too.
			return global::Android.Runtime.JNIEnv.NewString (__this.CacheFolderPath);
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getCacheFolderPath' and count(parameter)=0]"
		public virtual unsafe string? CacheFolderPath {
			// Same no-argument string pattern as AnalyticsIDFilePath; only the method id and the
			// handler name differ. The Register data must stay in step with the id string below.
			[Register ("getCacheFolderPath", "()Ljava/lang/String;", "GetGetCacheFolderPathHandler")]
			get {
				const string __id = "getCacheFolderPath.()Ljava/lang/String;";
			
				// The Java method returns a String, which comes back as a local reference in __rm.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Connector for the abstract CacheFolderPathNative. Java calls reach a subclass's
		/// implementation only through the delegate cached here.
		/// </summary>
		static Delegate GetGetCacheFolderPathNativeHandler ()
		{
			if (cb_getCacheFolderPathNative == null)
				cb_getCacheFolderPathNative = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCacheFolderPathNative);
			return cb_getCacheFolderPathNative;
		}
	
		/// <summary>
		/// Callback from Java for getCacheFolderPathNative. It reads the subclass's implementation
		/// of the abstract property and returns it as a new Java string.
		/// </summary>
		static IntPtr n_GetCacheFolderPathNative (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.CacheFolderPathNative);
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getCacheFolderPathNative' and count(parameter)=0]"
		public abstract string? CacheFolderPathNative {
			// Abstract, so every concrete subclass must supply this path. Managed callers read the
			// override directly, with no trip into Java; Java callers go through
			// n_GetCacheFolderPathNative.
			[Register ("getCacheFolderPathNative", "()Ljava/lang/String;", "GetGetCacheFolderPathNativeHandler")]
			get;
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Drateza.Utils.FileNameFactory? Instance {
			// Static Java getter with no instance and no handler, so it cannot be overridden from
			// C#.
			[Register ("getInstance", "()Lcom/drateza/utils/FileNameFactory;", "")]
			get {
				const string __id = "getInstance.()Lcom/drateza/utils/FileNameFactory;";
			
				// A static call needs no object reference; the null argument pointer means no
				// parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject takes over the returned local reference and gives back the managed
				// wrapper, or null if Java returned no instance.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Connector for LocalFolderPath. It caches its delegate in cb_getLocalFolderPath on first
		/// request.
		/// </summary>
		static Delegate GetGetLocalFolderPathHandler ()
		{
			if (cb_getLocalFolderPath == null)
				cb_getLocalFolderPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalFolderPath);
			return cb_getLocalFolderPath;
		}
	
		/// <summary>
		/// Callback from Java for getLocalFolderPath. It borrows the this handle and runs the
		/// managed property so overrides take effect.
		/// </summary>
		static IntPtr n_GetLocalFolderPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The property's value becomes a fresh local Java string handed back as the JNI return
			// value.
			return global::Android.Runtime.JNIEnv.NewString (__this.LocalFolderPath);
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getLocalFolderPath' and count(parameter)=0]"
		public virtual unsafe string? LocalFolderPath {
			// Same string-getter pattern as CacheFolderPath, bound to the Java method
			// getLocalFolderPath by its id and signature.
			[Register ("getLocalFolderPath", "()Ljava/lang/String;", "GetGetLocalFolderPathHandler")]
			get {
				const string __id = "getLocalFolderPath.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java result and releases its local reference in one step.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Connector for the abstract LocalFolderPathNative, the second abstract member; it is
		/// paired with n_GetLocalFolderPathNative.
		/// </summary>
		static Delegate GetGetLocalFolderPathNativeHandler ()
		{
			if (cb_getLocalFolderPathNative == null)
				cb_getLocalFolderPathNative = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalFolderPathNative);
			return cb_getLocalFolderPathNative;
		}
	
		/// <summary>
		/// Callback from Java for getLocalFolderPathNative. It forwards to the subclass's required
		/// implementation.
		/// </summary>
		static IntPtr n_GetLocalFolderPathNative (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.LocalFolderPathNative);
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getLocalFolderPathNative' and count(parameter)=0]"
		public abstract string? LocalFolderPathNative {
			// Abstract like CacheFolderPathNative. A subclass must provide it, and Java sees it
			// only through the registered native callback.
			[Register ("getLocalFolderPathNative", "()Ljava/lang/String;", "GetGetLocalFolderPathNativeHandler")]
			get;
		}
	
		/// <summary>
		/// Connector for MapsFilePath. It caches its delegate in cb_getMapsFilePath on first
		/// request.
		/// </summary>
		static Delegate GetGetMapsFilePathHandler ()
		{
			if (cb_getMapsFilePath == null)
				cb_getMapsFilePath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMapsFilePath);
			return cb_getMapsFilePath;
		}
	
		/// <summary>
		/// Callback from Java for getMapsFilePath. It resolves the managed peer, then returns the
		/// managed property's value as a new Java string.
		/// </summary>
		static IntPtr n_GetMapsFilePath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.MapsFilePath);
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getMapsFilePath' and count(parameter)=0]"
		public virtual unsafe string? MapsFilePath {
			// Same no-argument string-getter pattern as AnalyticsIDFilePath, bound to
			// getMapsFilePath.
			[Register ("getMapsFilePath", "()Ljava/lang/String;", "GetGetMapsFilePathHandler")]
			get {
				const string __id = "getMapsFilePath.()Ljava/lang/String;";
			
				// The Java method takes no arguments; the result comes back as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Connector for ServicesFilePath. It caches its delegate in cb_getServicesFilePath on
		/// first request.
		/// </summary>
		static Delegate GetGetServicesFilePathHandler ()
		{
			if (cb_getServicesFilePath == null)
				cb_getServicesFilePath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServicesFilePath);
			return cb_getServicesFilePath;
		}
	
		/// <summary>
		/// Callback from Java for getServicesFilePath. It borrows the this handle, as JNI still
		/// owns it.
		/// </summary>
		static IntPtr n_GetServicesFilePath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.ServicesFilePath);
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getServicesFilePath' and count(parameter)=0]"
		public virtual unsafe string? ServicesFilePath {
			// Same no-argument string-getter pattern, bound to getServicesFilePath.
			[Register ("getServicesFilePath", "()Ljava/lang/String;", "GetGetServicesFilePathHandler")]
			get {
				const string __id = "getServicesFilePath.()Ljava/lang/String;";
			
				// Calls the Java method on this object; the JNI string result is converted on the
				// next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Connector for StylesFilePath. It caches its delegate in cb_getStylesFilePath on first
		/// request.
		/// </summary>
		static Delegate GetGetStylesFilePathHandler ()
		{
			if (cb_getStylesFilePath == null)
				cb_getStylesFilePath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStylesFilePath);
			return cb_getStylesFilePath;
		}
	
		/// <summary>
		/// Callback from Java for getStylesFilePath. It returns the managed property's value to
		/// Java.
		/// </summary>
		static IntPtr n_GetStylesFilePath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.StylesFilePath);
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getStylesFilePath' and count(parameter)=0]"
		public virtual unsafe string? StylesFilePath {
			// Same no-argument string-getter pattern, bound to getStylesFilePath.
			[Register ("getStylesFilePath", "()Ljava/lang/String;", "GetGetStylesFilePathHandler")]
			get {
				const string __id = "getStylesFilePath.()Ljava/lang/String;";
			
				// The call is resolved by name and signature on the first use of this id.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	
		/// <summary>
		/// Connector for the first method taking an argument. It wraps n_GetBeaconDataFilePath with
		/// a delegate that also receives one reference argument after the environment and this
		/// pointers.
		/// </summary>
		static Delegate GetGetBeaconDataFilePath_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_getBeaconDataFilePath_Lcom_drateza_maps_DratezaMap_ == null)
				cb_getBeaconDataFilePath_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBeaconDataFilePath_Lcom_drateza_maps_DratezaMap_);
			return cb_getBeaconDataFilePath_Lcom_drateza_maps_DratezaMap_;
		}
	
		/// <summary>
		/// Callback from Java for getBeaconDataFilePath(DratezaMap). Both the this handle and the
		/// map handle are borrowed from JNI, so neither wrapper lookup takes ownership.
		/// </summary>
		static IntPtr n_GetBeaconDataFilePath_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java map arrives as a null p0, so an override must accept a missing map.
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the managed virtual, so a C# override decides the path Java receives for this
			// map.
			return global::Android.Runtime.JNIEnv.NewString (__this.GetBeaconDataFilePath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getBeaconDataFilePath' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("getBeaconDataFilePath", "(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;", "GetGetBeaconDataFilePath_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe string? GetBeaconDataFilePath (global::Com.Drateza.Maps.DratezaMap? p0)
		{
			// The try/finally exists for GC.KeepAlive. Only p0's raw handle is copied into __args,
			// so without it the wrapper could be collected, and its reference released, before the
			// Java call ends.
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null map is sent as a null Java reference rather than throwing. Casting to
				// object forces a plain reference test instead of any overloaded equality.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "getBeaconDataFilePath.(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;";
			
				// One argument, passed in the slot order of the (Lcom/drateza/maps/DratezaMap;)
				// signature.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until after the Java call has returned, on both the normal
				// and the exception path.
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetImageFilePath. Its delegate takes one string argument as a reference
		/// pointer.
		/// </summary>
		static Delegate GetGetImageFilePath_Ljava_lang_String_Handler ()
		{
			if (cb_getImageFilePath_Ljava_lang_String_ == null)
				cb_getImageFilePath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetImageFilePath_Ljava_lang_String_);
			return cb_getImageFilePath_Ljava_lang_String_;
		}
	
		/// <summary>
		/// Callback from Java for getImageFilePath(String). The incoming string handle is borrowed,
		/// not owned.
		/// </summary>
		static IntPtr n_GetImageFilePath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString with DoNotTransfer copies the text but leaves the argument reference
			// alone; JNI frees it when the native call returns.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.GetImageFilePath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getImageFilePath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getImageFilePath", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetImageFilePath_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetImageFilePath (string? p0)
		{
			// The argument string is a new local reference owned by this method. Making it before
			// try lets finally always delete it after the Java call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "getImageFilePath.(Ljava/lang/String;)Ljava/lang/String;";
			
				// Calls Java with the single string slot; the JNI string result is converted on
				// the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument string even if the Java call throws, so repeated calls do
				// not pile up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	
		/// <summary>
		/// Connector for GetMapDataFilePath. It caches its delegate in
		/// cb_getMapDataFilePath_Lcom_drateza_maps_DratezaMap_.
		/// </summary>
		static Delegate GetGetMapDataFilePath_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_getMapDataFilePath_Lcom_drateza_maps_DratezaMap_ == null)
				cb_getMapDataFilePath_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetMapDataFilePath_Lcom_drateza_maps_DratezaMap_);
			return cb_getMapDataFilePath_Lcom_drateza_maps_DratezaMap_;
		}
	
		/// <summary>
		/// Callback from Java for getMapDataFilePath(DratezaMap). It unwraps the borrowed map
		/// handle and calls the managed virtual.
		/// </summary>
		static IntPtr n_GetMapDataFilePath_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As with the beacon path, a null Java map becomes a null p0 for the override.
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.GetMapDataFilePath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getMapDataFilePath' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("getMapDataFilePath", "(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;", "GetGetMapDataFilePath_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe string? GetMapDataFilePath (global::Com.Drateza.Maps.DratezaMap? p0)
		{
			// Same one-map-argument pattern as GetBeaconDataFilePath. Only the method id and the
			// Register data differ, and they must name the same Java method.
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null maps become a null JNI argument; otherwise the map's current Java handle is
				// passed.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "getMapDataFilePath.(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the map wrapper alive for the length of the Java call.
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetMapTilesFilePath. Its delegate matches n_'s signature: three reference
		/// arguments followed by a double.
		/// </summary>
		static Delegate GetGetMapTilesFilePath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_DHandler ()
		{
			if (cb_getMapTilesFilePath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_D == null)
				cb_getMapTilesFilePath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLD_L) n_GetMapTilesFilePath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_D);
			return cb_getMapTilesFilePath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_D;
		}
	
		/// <summary>
		/// Callback from Java for the four-argument getMapTilesFilePath. p3 arrives as a plain
		/// double, so only the three reference arguments need converting.
		/// </summary>
		static IntPtr n_GetMapTilesFilePath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, double p3)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The map and both strings are borrowed from JNI, so each is read with DoNotTransfer
			// and none is deleted here.
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Arguments go to the managed virtual in the Java parameter order: map, string,
			// string, double.
			return global::Android.Runtime.JNIEnv.NewString (__this.GetMapTilesFilePath (p0, p1, p2, p3));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getMapTilesFilePath' and count(parameter)=4 and parameter[1][@type='com.drateza.maps.DratezaMap'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='double']]"
		[Register ("getMapTilesFilePath", "(Lcom/drateza/maps/DratezaMap;Ljava/lang/String;Ljava/lang/String;D)Ljava/lang/String;", "GetGetMapTilesFilePath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_DHandler")]
		public virtual unsafe string? GetMapTilesFilePath (global::Com.Drateza.Maps.DratezaMap? p0, string? p1, string? p2, double p3)
		{
			// Both argument strings are new local references owned here; the finally block below
			// deletes them.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				// Four slots in the order of the JNI signature. Reordering them would hand values
				// to the wrong Java parameters.
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The double is stored by value in its slot; it needs no reference and no cleanup.
				__args [3] = new JniArgumentValue (p3);
				const string __id = "getMapTilesFilePath.(Lcom/drateza/maps/DratezaMap;Ljava/lang/String;Ljava/lang/String;D)Ljava/lang/String;";
			
				// Calls Java with all four arguments; the JNI string result is converted on the
				// next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are deleted and the map kept alive, whether the call
				// returned or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetMapTilesFolderPath. Its delegate matches n_'s three reference arguments
		/// and carries no double.
		/// </summary>
		static Delegate GetGetMapTilesFolderPath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getMapTilesFolderPath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getMapTilesFolderPath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_GetMapTilesFolderPath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_);
			return cb_getMapTilesFolderPath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_;
		}
	
		/// <summary>
		/// Callback from Java for getMapTilesFolderPath. It converts the borrowed map and two
		/// string handles and calls the managed virtual.
		/// </summary>
		static IntPtr n_GetMapTilesFolderPath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The override's result is returned to Java as a new local string.
			return global::Android.Runtime.JNIEnv.NewString (__this.GetMapTilesFolderPath (p0, p1, p2));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getMapTilesFolderPath' and count(parameter)=3 and parameter[1][@type='com.drateza.maps.DratezaMap'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("getMapTilesFolderPath", "(Lcom/drateza/maps/DratezaMap;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetMapTilesFolderPath_Lcom_drateza_maps_DratezaMap_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetMapTilesFolderPath (global::Com.Drateza.Maps.DratezaMap? p0, string? p1, string? p2)
		{
			// Same argument handling as GetMapTilesFilePath without the double: two owned local
			// strings plus a borrowed map handle.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				// Three slots ordered map, string, string, as in the JNI signature in the id
				// below.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				const string __id = "getMapTilesFolderPath.(Lcom/drateza/maps/DratezaMap;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			
				// Calls Java with the three arguments; the JNI string result is converted on the
				// next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases both local strings and keeps the map alive until the Java call has
				// finished, on success or failure.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetNavigationNodesFilePath. It caches its delegate in the matching cb_
		/// field.
		/// </summary>
		static Delegate GetGetNavigationNodesFilePath_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_getNavigationNodesFilePath_Lcom_drateza_maps_DratezaMap_ == null)
				cb_getNavigationNodesFilePath_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNavigationNodesFilePath_Lcom_drateza_maps_DratezaMap_);
			return cb_getNavigationNodesFilePath_Lcom_drateza_maps_DratezaMap_;
		}
	
		/// <summary>
		/// Callback from Java for getNavigationNodesFilePath(DratezaMap). The map handle is
		/// borrowed and may be null.
		/// </summary>
		static IntPtr n_GetNavigationNodesFilePath_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the managed override's path to Java as a new string.
			return global::Android.Runtime.JNIEnv.NewString (__this.GetNavigationNodesFilePath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getNavigationNodesFilePath' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("getNavigationNodesFilePath", "(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;", "GetGetNavigationNodesFilePath_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe string? GetNavigationNodesFilePath (global::Com.Drateza.Maps.DratezaMap? p0)
		{
			// Same one-map-argument pattern as GetBeaconDataFilePath, bound to
			// getNavigationNodesFilePath.
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null map is passed as a null JNI reference.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "getNavigationNodesFilePath.(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Prevents collection of the map wrapper while Java still uses its handle.
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetPositioningDatabaseFolderPath. It caches its delegate on first request.
		/// </summary>
		static Delegate GetGetPositioningDatabaseFolderPath_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_getPositioningDatabaseFolderPath_Lcom_drateza_maps_DratezaMap_ == null)
				cb_getPositioningDatabaseFolderPath_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPositioningDatabaseFolderPath_Lcom_drateza_maps_DratezaMap_);
			return cb_getPositioningDatabaseFolderPath_Lcom_drateza_maps_DratezaMap_;
		}
	
		/// <summary>
		/// Callback from Java for getPositioningDatabaseFolderPath(DratezaMap). It converts the
		/// borrowed map and runs the managed virtual.
		/// </summary>
		static IntPtr n_GetPositioningDatabaseFolderPath_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.GetPositioningDatabaseFolderPath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getPositioningDatabaseFolderPath' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("getPositioningDatabaseFolderPath", "(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;", "GetGetPositioningDatabaseFolderPath_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe string? GetPositioningDatabaseFolderPath (global::Com.Drateza.Maps.DratezaMap? p0)
		{
			// Same one-map-argument pattern, bound to getPositioningDatabaseFolderPath.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "getPositioningDatabaseFolderPath.(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;";
			
				// Calls Java with the map argument; the JNI string result is converted on the next
				// line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetPositioningDatabaseManifestFilePath. It caches its delegate on first
		/// request.
		/// </summary>
		static Delegate GetGetPositioningDatabaseManifestFilePath_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_getPositioningDatabaseManifestFilePath_Lcom_drateza_maps_DratezaMap_ == null)
				cb_getPositioningDatabaseManifestFilePath_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPositioningDatabaseManifestFilePath_Lcom_drateza_maps_DratezaMap_);
			return cb_getPositioningDatabaseManifestFilePath_Lcom_drateza_maps_DratezaMap_;
		}
	
		/// <summary>
		/// Callback from Java for getPositioningDatabaseManifestFilePath(DratezaMap). It borrows
		/// both handles and forwards to the managed virtual.
		/// </summary>
		static IntPtr n_GetPositioningDatabaseManifestFilePath_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.GetPositioningDatabaseManifestFilePath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getPositioningDatabaseManifestFilePath' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("getPositioningDatabaseManifestFilePath", "(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;", "GetGetPositioningDatabaseManifestFilePath_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe string? GetPositioningDatabaseManifestFilePath (global::Com.Drateza.Maps.DratezaMap? p0)
		{
			// Same one-map-argument pattern, bound to getPositioningDatabaseManifestFilePath.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "getPositioningDatabaseManifestFilePath.(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The map wrapper must outlive the call, since only its raw handle was placed in
				// the argument array.
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetPositioningDatabaseVersionFilePath. It caches its delegate on first
		/// request.
		/// </summary>
		static Delegate GetGetPositioningDatabaseVersionFilePath_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_getPositioningDatabaseVersionFilePath_Lcom_drateza_maps_DratezaMap_ == null)
				cb_getPositioningDatabaseVersionFilePath_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPositioningDatabaseVersionFilePath_Lcom_drateza_maps_DratezaMap_);
			return cb_getPositioningDatabaseVersionFilePath_Lcom_drateza_maps_DratezaMap_;
		}
	
		/// <summary>
		/// Callback from Java for getPositioningDatabaseVersionFilePath(DratezaMap). It forwards
		/// the unwrapped map to the managed virtual.
		/// </summary>
		static IntPtr n_GetPositioningDatabaseVersionFilePath_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.GetPositioningDatabaseVersionFilePath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getPositioningDatabaseVersionFilePath' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("getPositioningDatabaseVersionFilePath", "(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;", "GetGetPositioningDatabaseVersionFilePath_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe string? GetPositioningDatabaseVersionFilePath (global::Com.Drateza.Maps.DratezaMap? p0)
		{
			// Same one-map-argument pattern, bound to getPositioningDatabaseVersionFilePath.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "getPositioningDatabaseVersionFilePath.(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the map alive through the Java call.
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetTileManifestFilePath. It caches its delegate on first request.
		/// </summary>
		static Delegate GetGetTileManifestFilePath_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_getTileManifestFilePath_Lcom_drateza_maps_DratezaMap_ == null)
				cb_getTileManifestFilePath_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTileManifestFilePath_Lcom_drateza_maps_DratezaMap_);
			return cb_getTileManifestFilePath_Lcom_drateza_maps_DratezaMap_;
		}
	
		/// <summary>
		/// Callback from Java for getTileManifestFilePath(DratezaMap). It returns the managed
		/// override's path as a new Java string.
		/// </summary>
		static IntPtr n_GetTileManifestFilePath_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.GetTileManifestFilePath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getTileManifestFilePath' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("getTileManifestFilePath", "(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;", "GetGetTileManifestFilePath_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe string? GetTileManifestFilePath (global::Com.Drateza.Maps.DratezaMap? p0)
		{
			// Same one-map-argument pattern, bound to getTileManifestFilePath.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "getTileManifestFilePath.(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the map wrapper alive until Java returns.
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetTileManifestVersionFilePath. It caches its delegate on first request.
		/// </summary>
		static Delegate GetGetTileManifestVersionFilePath_Lcom_drateza_maps_DratezaMap_Handler ()
		{
			if (cb_getTileManifestVersionFilePath_Lcom_drateza_maps_DratezaMap_ == null)
				cb_getTileManifestVersionFilePath_Lcom_drateza_maps_DratezaMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTileManifestVersionFilePath_Lcom_drateza_maps_DratezaMap_);
			return cb_getTileManifestVersionFilePath_Lcom_drateza_maps_DratezaMap_;
		}
	
		/// <summary>
		/// Callback from Java for getTileManifestVersionFilePath(DratezaMap). It converts the
		/// borrowed map handle and calls the managed virtual.
		/// </summary>
		static IntPtr n_GetTileManifestVersionFilePath_Lcom_drateza_maps_DratezaMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Drateza.Maps.DratezaMap? p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.GetTileManifestVersionFilePath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getTileManifestVersionFilePath' and count(parameter)=1 and parameter[1][@type='com.drateza.maps.DratezaMap']]"
		[Register ("getTileManifestVersionFilePath", "(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;", "GetGetTileManifestVersionFilePath_Lcom_drateza_maps_DratezaMap_Handler")]
		public virtual unsafe string? GetTileManifestVersionFilePath (global::Com.Drateza.Maps.DratezaMap? p0)
		{
			// Same one-map-argument pattern, bound to getTileManifestVersionFilePath.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "getTileManifestVersionFilePath.(Lcom/drateza/maps/DratezaMap;)Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable for the duration of the Java call.
				GC.KeepAlive (p0);
			}
		}
	
		/// <summary>
		/// Connector for GetTranslationsPath. Its delegate takes one string argument as a reference
		/// pointer.
		/// </summary>
		static Delegate GetGetTranslationsPath_Ljava_lang_String_Handler ()
		{
			if (cb_getTranslationsPath_Ljava_lang_String_ == null)
				cb_getTranslationsPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTranslationsPath_Ljava_lang_String_);
			return cb_getTranslationsPath_Ljava_lang_String_;
		}
	
		/// <summary>
		/// Callback from Java for getTranslationsPath(String). It copies the borrowed string and
		/// calls the managed virtual.
		/// </summary>
		static IntPtr n_GetTranslationsPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Drateza.Utils.FileNameFactory __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Utils.FileNameFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the override's path as a new local Java string.
			return global::Android.Runtime.JNIEnv.NewString (__this.GetTranslationsPath (p0));
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='getTranslationsPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTranslationsPath", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetTranslationsPath_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetTranslationsPath (string? p0)
		{
			// Same single-string pattern as GetImageFilePath: the argument is an owned local
			// reference, freed in finally.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "getTranslationsPath.(Ljava/lang/String;)Ljava/lang/String;";
			
				// Calls Java with the single string slot; the JNI string result is converted on
				// the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument string on both the normal and the exception path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='setCustomerName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCustomerName", "(Ljava/lang/String;)V", "")]
		public static unsafe void SetCustomerName (string? p0)
		{
			// Static Java call with no handler, so it cannot be overridden. p0 becomes a local
			// Java string that this method owns and deletes in finally.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "setCustomerName.(Ljava/lang/String;)V";
			
				// InvokeVoidMethod goes through StaticMethods, so no object is needed and there is
				// no result to convert.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.utils']/class[@name='FileNameFactory']/method[@name='setInstance' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("setInstance", "(Ljava/lang/Class;)V", "")]
		public static unsafe void SetInstance (global::Java.Lang.Class? p0)
		{
			// Static Java call taking a java.lang.Class object rather than an instance; no handler
			// is registered, so it cannot be overridden.
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null Class is passed as a null JNI reference instead of throwing on the
				// managed side.
				__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				const string __id = "setInstance.(Ljava/lang/Class;)V";
			
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the Class wrapper alive until the Java call has returned, since only its
				// raw handle was copied into the argument array.
				GC.KeepAlive (p0);
			}
		}
	
	}
}
