using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Sdk
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']"
	[global::Android.Runtime.Register ("com/drateza/sdk/DratezaSDK", DoNotGenerateAcw=true)]
	public sealed class DratezaSDK : global::Java.Lang.Object {
		/// <summary>
		///  We will cache all data that fits into the DRATEZA_CACHEABLE_DATA_ALL category.
		/// </summary>
		/// <remarks>
		///   <para>We will cache all data that fits into the DRATEZA_CACHEABLE_DATA_ALL category.</para>
		/// </remarks>
		[Register ("DRATEZA_CACHEABLE_DATA_ALL")]
		public const int DratezaCacheableDataAll = (int) (0x01 | 0x02 | 0x04 | 0x08 | 0x10 | 0x20 | 0x40);
		/// <summary>
		///  We will cache all data that belongs to the 'BEACONS' category.
		/// </summary>
		/// <remarks>
		///   <para>We will cache all data that belongs to the 'BEACONS' category.</para>
		/// </remarks>
		[Register ("DRATEZA_CACHEABLE_DATA_BEACONS")]
		public const int DratezaCacheableDataBeacons = (int) (0x20);
		/// <summary>
		///  We will cache all data that belongs to the 'IMAGES' category.
		/// </summary>
		/// <remarks>
		///   <para>We will cache all data that belongs to the 'IMAGES' category.</para>
		/// </remarks>
		[Register ("DRATEZA_CACHEABLE_DATA_IMAGES")]
		public const int DratezaCacheableDataImages = (int) (0x08);
		/// <summary>
		///  We will cache all data that belongs to the 'MAP_DATA' category.
		/// </summary>
		/// <remarks>
		///   <para>We will cache all data that belongs to the 'MAP_DATA' category.</para>
		/// </remarks>
		[Register ("DRATEZA_CACHEABLE_DATA_MAP_DATA")]
		public const int DratezaCacheableDataMapData = (int) (0x02);
		/// <summary>
		///  We will cache all data that belongs to the 'POSITIONING' category.
		/// </summary>
		/// <remarks>
		///   <para>We will cache all data that belongs to the 'POSITIONING' category.</para>
		/// </remarks>
		[Register ("DRATEZA_CACHEABLE_DATA_POSITIONING")]
		public const int DratezaCacheableDataPositioning = (int) (0x01);
		/// <summary>
		///  We will cache all data that belongs to the 'ROUTING' category.
		/// </summary>
		/// <remarks>
		///   <para>We will cache all data that belongs to the 'ROUTING' category.</para>
		/// </remarks>
		[Register ("DRATEZA_CACHEABLE_DATA_ROUTING")]
		public const int DratezaCacheableDataRouting = (int) (0x10);
		/// <summary>
		///  We will cache all data that belongs to the 'TILES' category.
		/// </summary>
		/// <remarks>
		///   <para>We will cache all data that belongs to the 'TILES' category.</para>
		/// </remarks>
		[Register ("DRATEZA_CACHEABLE_DATA_TILES")]
		public const int DratezaCacheableDataTiles = (int) (0x04);
		/// <summary>
		///  We will cache all data that belongs to the 'TRANSLATIONS' category.
		/// </summary>
		/// <remarks>
		///   <para>We will cache all data that belongs to the 'TRANSLATIONS' category.</para>
		/// </remarks>
		[Register ("DRATEZA_CACHEABLE_DATA_TRANSLATIONS")]
		public const int DratezaCacheableDataTranslations = (int) (0x40);
		/// <summary>
		///  We use the data service for some operations.
		/// </summary>
		/// <remarks>
		///   <para>We use the data service for some operations.</para>
		/// </remarks>
		[Register ("DRATEZA_SERVICE_DATA")]
		public const int DratezaServiceData = (int) (0x08);
		/// <summary>
		///  We use the maps service for some operations.
		/// </summary>
		/// <remarks>
		///   <para>We use the maps service for some operations.</para>
		/// </remarks>
		[Register ("DRATEZA_SERVICE_MAPS")]
		public const int DratezaServiceMaps = (int) (0x04);
		/// <summary>
		///  We use the positioning service for some operations.
		/// </summary>
		/// <remarks>
		///   <para>We use the positioning service for some operations.</para>
		/// </remarks>
		[Register ("DRATEZA_SERVICE_POSITIONING")]
		public const int DratezaServicePositioning = (int) (0x01);
		/// <summary>
		///  We use the routing service for some operations.
		/// </summary>
		/// <remarks>
		///   <para>We use the routing service for some operations.</para>
		/// </remarks>
		[Register ("DRATEZA_SERVICE_ROUTING")]
		public const int DratezaServiceRouting = (int) (0x02);
		/// <summary>
		///  The service cannot be identified.
		/// </summary>
		/// <remarks>
		///   <para>The service cannot be identified.</para>
		/// </remarks>
		[Register ("DRATEZA_SERVICE_UNDEFINED")]
		public const int DratezaServiceUndefined = (int) (0x0);
		/// <summary>
		/// The class handle belongs to _members and is shared by every caller, so it must never be
		/// deleted.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the binding runtime which Java class and
			// managed type this wrapper stands for. They must stay consistent with _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. Removing it
		/// breaks every GetObject call that produces a DratezaSDK. The transfer argument states
		/// whether the wrapper takes ownership of the reference.
		/// </summary>
		internal DratezaSDK (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe DratezaSDK () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java object already exists for this wrapper, so the
			// constructor returns instead of creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// The Java object is created in two steps around SetHandle. StartCreateInstance yields
			// a local reference, and SetHandle takes ownership of it and binds it to this wrapper.
			// Only then does FinishCreateInstance run the Java constructor, so anything reaching
			// back into managed code during construction finds this peer already bound. Reordering
			// these three calls breaks that binding.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// All members of this class resolve methods against this JNI class name, which must stay
		/// identical to the name in the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/drateza/sdk/DratezaSDK", typeof (DratezaSDK));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getApikey' and count(parameter)=0]"
		public static unsafe string Apikey {
			[Register ("getApikey", "()Ljava/lang/String;", "")]
			get {
				// TransferLocalRef hands the returned local reference to the conversion, which
				// releases it, so the reference must not be used or deleted again after this call.
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getApikey.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getBeaconScanner' and count(parameter)=0]"
		public static unsafe global::Com.Drateza.Scanner.DratezaBeaconScanner BeaconScanner {
			[Register ("getBeaconScanner", "()Lcom/drateza/scanner/DratezaBeaconScanner;", "")]
			get {
				// A zero handle from Java yields null, so callers must handle a missing scanner.
				// GetObject may return an existing managed peer for the same Java object instead
				// of a new wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaBeaconScanner> (_members.StaticMethods.InvokeObjectMethod ("getBeaconScanner.()Lcom/drateza/scanner/DratezaBeaconScanner;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getContext' and count(parameter)=0]"
		public static unsafe global::Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.StaticMethods.InvokeObjectMethod ("getContext.()Landroid/content/Context;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getCustomer' and count(parameter)=0]"
		public static unsafe string Customer {
			[Register ("getCustomer", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getCustomer.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getInternationalization' and count(parameter)=0]"
		public static unsafe global::Com.Drateza.I18n.DratezaI18N Internationalization {
			[Register ("getInternationalization", "()Lcom/drateza/i18n/DratezaI18N;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.I18n.DratezaI18N> (_members.StaticMethods.InvokeObjectMethod ("getInternationalization.()Lcom/drateza/i18n/DratezaI18N;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='isInitialized' and count(parameter)=0]"
		public static unsafe bool IsInitialized {
			[Register ("isInitialized", "()Z", "")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod ("isInitialized.()Z", null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='isInitializing' and count(parameter)=0]"
		public static unsafe bool IsInitializing {
			[Register ("isInitializing", "()Z", "")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod ("isInitializing.()Z", null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getMaps' and count(parameter)=0]"
		public static unsafe global::System.Collections.Generic.IList<global::Com.Drateza.Maps.DratezaMap> Maps {
			[Register ("getMaps", "()Ljava/util/List;", "")]
			get {
				// The returned list is a managed view over the Java list handle produced by
				// getMaps.
				return global::Android.Runtime.JavaList<global::Com.Drateza.Maps.DratezaMap>.FromJniHandle (_members.StaticMethods.InvokeObjectMethod ("getMaps.()Ljava/util/List;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getMaxEntitiesInViewport' and count(parameter)=0]"
		public static unsafe int MaxEntitiesInViewport {
			[Register ("getMaxEntitiesInViewport", "()I", "")]
			get {
				return _members.StaticMethods.InvokeInt32Method ("getMaxEntitiesInViewport.()I", null);
			}
			[Register ("setMaxEntitiesInViewport", "(I)V", "")]
			set {
				// The argument block lives on the stack only for the duration of this call and
				// must not be stored or passed beyond it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The value is passed to Java unchecked; any range rules for the maximum are
				// enforced, if at all, on the Java side.
				_members.StaticMethods.InvokeVoidMethod ("setMaxEntitiesInViewport.(I)V", __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getProximityEngine' and count(parameter)=0]"
		public static unsafe global::Com.Drateza.Scanner.DratezaProximityEngine ProximityEngine {
			[Register ("getProximityEngine", "()Lcom/drateza/scanner/DratezaProximityEngine;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaProximityEngine> (_members.StaticMethods.InvokeObjectMethod ("getProximityEngine.()Lcom/drateza/scanner/DratezaProximityEngine;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getStyles' and count(parameter)=0]"
		public static unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Drateza.Maps.DratezaTileStyle> Styles {
			// The JNI signature names HashMap rather than Map. It must match the Java declaration
			// exactly, or the method lookup fails at run time rather than at build time.
			[Register ("getStyles", "()Ljava/util/HashMap;", "")]
			get {
				return global::Android.Runtime.JavaDictionary<string, global::Com.Drateza.Maps.DratezaTileStyle>.FromJniHandle (_members.StaticMethods.InvokeObjectMethod ("getStyles.()Ljava/util/HashMap;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getVersion' and count(parameter)=0]"
		public static unsafe int Version {
			[Register ("getVersion", "()I", "")]
			get {
				return _members.StaticMethods.InvokeInt32Method ("getVersion.()I", null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getVersionString' and count(parameter)=0]"
		public static unsafe string VersionString {
			[Register ("getVersionString", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getVersionString.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='clearCache' and count(parameter)=0]"
		[Register ("clearCache", "()V", "")]
		public static unsafe void ClearCache ()
		{
			// This is a plain static call with no arguments; any effect on cached categories is
			// decided by the Java side.
			_members.StaticMethods.InvokeVoidMethod ("clearCache.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getCacheProtocol' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCacheProtocol", "(I)Lcom/drateza/caching/DratezaCacheProtocol;", "")]
		public static unsafe global::Com.Drateza.Caching.DratezaCacheProtocol GetCacheProtocol (int p0)
		{
			// The integer is forwarded unchanged; this wrapper does not check it against the
			// caching constants declared above.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.DratezaCacheProtocol> (_members.StaticMethods.InvokeObjectMethod ("getCacheProtocol.(I)Lcom/drateza/caching/DratezaCacheProtocol;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getMap' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getMap", "(Ljava/lang/String;)Lcom/drateza/maps/DratezaMap;", "")]
		public static unsafe global::Com.Drateza.Maps.DratezaMap GetMap (string p0)
		{
			// The string is copied into a Java local reference that is freed in the finally block,
			// including when getMap throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getMap.(Ljava/lang/String;)Lcom/drateza/maps/DratezaMap;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getServiceName' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getServiceName", "(I)Ljava/lang/String;", "")]
		public static unsafe string GetServiceName (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getServiceName.(I)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getServiceSupported' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getServiceSupported", "(I)Z", "")]
		public static unsafe bool GetServiceSupported (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeBooleanMethod ("getServiceSupported.(I)Z", __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='getStyle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getStyle", "(Ljava/lang/String;)Lcom/drateza/maps/DratezaTileStyle;", "")]
		public static unsafe global::Com.Drateza.Maps.DratezaTileStyle GetStyle (string p0)
		{
			// The same local reference handling as in GetMap applies: the Java string is freed
			// whether or not getStyle succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getStyle.(Ljava/lang/String;)Lcom/drateza/maps/DratezaTileStyle;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='initialize' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='com.drateza.sdk.DratezaSDKCallback']]"
		[Register ("initialize", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;Lcom/drateza/sdk/DratezaSDKCallback;)V", "")]
		public static unsafe void Initialize (string p0, string p1, global::Android.Content.Context p2, global::Com.Drateza.Sdk.IDratezaSDKCallback p3)
		{
			// Both strings become JNI local references and are deleted in the finally block even
			// when initialize throws, so repeated calls do not exhaust the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// The callback is cast through object to Java.Lang.Object, so an implementation of
				// IDratezaSDKCallback that does not derive from Java.Lang.Object throws
				// InvalidCastException here, before any Java call is made. A null callback is
				// passed to Java as null.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initialize.(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;Lcom/drateza/sdk/DratezaSDKCallback;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// KeepAlive holds the managed context and callback reachable until the Java call
				// returns, so their handles cannot be released by collection while Java is still
				// using them.
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='performChecks' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("performChecks", "(I)Ljava/lang/RuntimeException;", "")]
		public static unsafe global::Java.Lang.RuntimeException PerformChecks (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java method returns a RuntimeException object; it is not thrown. Callers must
			// inspect or throw the result themselves, and a null handle comes back as null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.RuntimeException> (_members.StaticMethods.InvokeObjectMethod ("performChecks.(I)Ljava/lang/RuntimeException;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "")]
		public static unsafe void Reset ()
		{
			// This is a static call with no arguments. The state reported by IsInitialized and
			// IsInitializing after it is decided by the Java side.
			_members.StaticMethods.InvokeVoidMethod ("reset.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.sdk']/class[@name='DratezaSDK']/method[@name='setCacheProtocol' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.drateza.caching.DratezaCacheProtocol']]"
		[Register ("setCacheProtocol", "(ILcom/drateza/caching/DratezaCacheProtocol;)V", "")]
		public static unsafe void SetCacheProtocol (int p0, global::Com.Drateza.Caching.DratezaCacheProtocol p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null protocol is passed to Java as null. What that means for the category is
				// decided by the Java method.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				_members.StaticMethods.InvokeVoidMethod ("setCacheProtocol.(ILcom/drateza/caching/DratezaCacheProtocol;)V", __args);
			} finally {
				// KeepAlive stops the protocol wrapper from being collected, and its handle
				// released, before setCacheProtocol has returned.
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}

namespace Com.Drateza.Scanner
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.scanner']/class[@name='BeaconProximity']"
	[global::Android.Runtime.Register ("com/drateza/scanner/BeaconProximity", DoNotGenerateAcw=true)]
	public sealed class BeaconProximity : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drateza.scanner']/class[@name='BeaconProximity']/field[@name='FAR']"
		[Register ("FAR")]
		public static global::Com.Drateza.Scanner.BeaconProximity Far {
			get {
				// Each access reads the static Java field again through JNI. Compare the results
				// with Equals, which compares the underlying Java objects, rather than relying on
				// C# reference identity.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.BeaconProximity> (_members.StaticFields.GetObjectValue ("FAR.Lcom/drateza/scanner/BeaconProximity;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drateza.scanner']/class[@name='BeaconProximity']/field[@name='IMMEDIATE']"
		[Register ("IMMEDIATE")]
		public static global::Com.Drateza.Scanner.BeaconProximity Immediate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.BeaconProximity> (_members.StaticFields.GetObjectValue ("IMMEDIATE.Lcom/drateza/scanner/BeaconProximity;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drateza.scanner']/class[@name='BeaconProximity']/field[@name='NEAR']"
		[Register ("NEAR")]
		public static global::Com.Drateza.Scanner.BeaconProximity Near {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.BeaconProximity> (_members.StaticFields.GetObjectValue ("NEAR.Lcom/drateza/scanner/BeaconProximity;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.drateza.scanner']/class[@name='BeaconProximity']/field[@name='UNKNOWN']"
		[Register ("UNKNOWN")]
		public static global::Com.Drateza.Scanner.BeaconProximity Unknown {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.BeaconProximity> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/drateza/scanner/BeaconProximity;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// As in the SDK class, this handle belongs to _members and must not be deleted.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime needs this constructor to wrap the enum instances returned by the static
		/// fields, ValueOf and Values.
		/// </summary>
		internal BeaconProximity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The field lookups and the valueOf and values calls all resolve against this JNI class
		/// name, which must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/drateza/scanner/BeaconProximity", typeof (BeaconProximity));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='BeaconProximity']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/drateza/scanner/BeaconProximity;", "")]
		public static unsafe global::Com.Drateza.Scanner.BeaconProximity ValueOf (string p0)
		{
			// Java enum valueOf matches names exactly and is case-sensitive. An unknown name
			// raises IllegalArgumentException from Java rather than returning null.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/drateza/scanner/BeaconProximity;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.BeaconProximity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='BeaconProximity']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/drateza/scanner/BeaconProximity;", "")]
		public static unsafe global::Com.Drateza.Scanner.BeaconProximity[] Values ()
		{
			// Java values() returns a fresh array on every call, and GetArray converts it into a
			// managed array. Changing the returned array does not affect the enum.
			return (global::Com.Drateza.Scanner.BeaconProximity[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/drateza/scanner/BeaconProximity;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Drateza.Scanner.BeaconProximity));
		}

	}
}
