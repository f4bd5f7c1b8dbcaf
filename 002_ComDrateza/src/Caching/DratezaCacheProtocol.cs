/*
 * Exposes the Java class com/drateza/caching/DratezaCacheProtocol to managed code through JNI,
 * with one wrapper member per Java method. Each wrapper packs its arguments into a
 * JniArgumentValue buffer and calls through the shared _members table, which resolves and caches
 * Java method IDs by id string. Virtual members also have a cached delegate and an n_ callback.
 * Java reaches these through the handler name in each Register attribute, so a managed subclass's
 * override runs when Java calls that method. The static Standard and DoNotCache calls and the
 * With* calls all return DratezaCacheProtocol wrappers for Java objects; SetContext passes an
 * Android Context to a static Java method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Caching
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']"
	[global::Android.Runtime.Register("com/drateza/caching/DratezaCacheProtocol", DoNotGenerateAcw=true)]
	public class DratezaCacheProtocol : global::Java.Lang.Object {

		/// <summary>
		/// The shared member table for every JNI call in this class. It holds the Java class name
		/// and the managed type, looks up the Java class, and caches each method ID under the id
		/// strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/caching/DratezaCacheProtocol", typeof (DratezaCacheProtocol));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer type that ThresholdClass uses.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table makes the Java.Lang.Object base resolve members against this
		/// Java class rather than its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this wrapper binds, taken from the same handle as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered with _members, which pairs with ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java reference. The transfer value
		/// says whether this object takes over that reference or leaves it with the caller.
		/// </summary>
		protected DratezaCacheProtocol (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/constructor[@name='DratezaCacheProtocol' and count(parameter)=6 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='double'] and parameter[6][@type='double']]"
		[Register (".ctor", "(ZZDDDD)V", "")]
		public unsafe DratezaCacheProtocol (bool p0, bool p1, double p2, double p3, double p4, double p5)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance, as when Java
			// constructs a managed subclass and the runtime activates its peer. Creating a second
			// Java object here would leave one unpaired.
			if (Handle != IntPtr.Zero)
				return;

			// Six slots match the signature (ZZDDDD)V: p0 and p1 are Java booleans (Z), p2 through
			// p5 are doubles (D), and V marks a void constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			// GetType() is passed instead of this class so a managed subclass instantiates its own
			// Java class. The result is a local reference to the new Java object.
			var __r = _members.InstanceMethods.StartCreateInstance ("(ZZDDDD)V", GetType (), __args);
			// TransferLocalRef swaps the local reference for one owned by this object. This must
			// happen before FinishCreateInstance, so that calls the Java constructor makes into
			// overridden members find this managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and arguments that were used to start
			// it.
			_members.InstanceMethods.FinishCreateInstance ("(ZZDDDD)V", this, __args);
		}

		/// <summary>
		/// Cached callback delegate for getForcedRefreshRate. It stays null until the runtime first
		/// asks for it and is then reused.
		/// </summary>
		static Delegate cb_getForcedRefreshRate;
#pragma warning disable 0169
		/// <summary>
		/// Nothing in this class calls this method. The runtime finds it by the name in the
		/// Register attribute below when it binds native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetForcedRefreshRateHandler ()
		{
			if (cb_getForcedRefreshRate == null)
				cb_getForcedRefreshRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetForcedRefreshRate);
			return cb_getForcedRefreshRate;
		}

		/// <summary>
		/// native__this belongs to the JNI caller, hence DoNotTransfer. GetObject finds or makes
		/// the managed peer and reads the virtual property, so a subclass override supplies the
		/// value.
		/// </summary>
		static double n_GetForcedRefreshRate (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ForcedRefreshRate;
		}
#pragma warning restore 0169

		public virtual unsafe double ForcedRefreshRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='getForcedRefreshRate' and count(parameter)=0]"
			[Register ("getForcedRefreshRate", "()D", "GetGetForcedRefreshRateHandler")]
			get {
				// The id joins the Java name and JNI signature; "()D" means no arguments and a
				// double result. _members caches the method ID under this exact string, so it must
				// match the Java declaration.
				const string __id = "getForcedRefreshRate.()D";
				// Calls virtually when the object's type is exactly this class. For a managed
				// subclass it calls this Java class's implementation non-virtually, so an override
				// that calls base does not loop back into itself.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getRefreshRate callbacks; it follows the same lazy pattern as
		/// cb_getForcedRefreshRate.
		/// </summary>
		static Delegate cb_getRefreshRate;
#pragma warning disable 0169
		static Delegate GetGetRefreshRateHandler ()
		{
			if (cb_getRefreshRate == null)
				cb_getRefreshRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetRefreshRate);
			return cb_getRefreshRate;
		}

		/// <summary>
		/// Forwards a Java call of getRefreshRate to the RefreshRate property, which may be
		/// overridden in managed code.
		/// </summary>
		static double n_GetRefreshRate (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RefreshRate;
		}
#pragma warning restore 0169

		public virtual unsafe double RefreshRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='getRefreshRate' and count(parameter)=0]"
			[Register ("getRefreshRate", "()D", "GetGetRefreshRateHandler")]
			get {
				// "()D": no arguments, returns a Java double, read with InvokeVirtualDoubleMethod.
				const string __id = "getRefreshRate.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getTimeout callbacks, created on first request.
		/// </summary>
		static Delegate cb_getTimeout;
#pragma warning disable 0169
		static Delegate GetGetTimeoutHandler ()
		{
			if (cb_getTimeout == null)
				cb_getTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetTimeout);
			return cb_getTimeout;
		}

		/// <summary>
		/// Borrows the caller's reference and reads Timeout from the managed peer.
		/// </summary>
		static double n_GetTimeout (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Timeout;
		}
#pragma warning restore 0169

		public virtual unsafe double Timeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='getTimeout' and count(parameter)=0]"
			[Register ("getTimeout", "()D", "GetGetTimeoutHandler")]
			get {
				// The Java getter returns a double ("()D"), unlike getTimeoutMillis below, which
				// returns an int.
				const string __id = "getTimeout.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// The delegate type ends in int rather than double because this getter's JNI return type
		/// is I.
		/// </summary>
		static Delegate cb_getTimeoutMillis;
#pragma warning disable 0169
		static Delegate GetGetTimeoutMillisHandler ()
		{
			if (cb_getTimeoutMillis == null)
				cb_getTimeoutMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeoutMillis);
			return cb_getTimeoutMillis;
		}

		/// <summary>
		/// Returns the Java int result of TimeoutMillis to the JNI caller as a C# int.
		/// </summary>
		static int n_GetTimeoutMillis (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeoutMillis;
		}
#pragma warning restore 0169

		public virtual unsafe int TimeoutMillis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='getTimeoutMillis' and count(parameter)=0]"
			[Register ("getTimeoutMillis", "()I", "GetGetTimeoutMillisHandler")]
			get {
				// "()I": no arguments, returns a 32-bit Java int, so InvokeVirtualInt32Method is
				// used.
				const string __id = "getTimeoutMillis.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for getTimeoutWithAvailableCache callbacks.
		/// </summary>
		static Delegate cb_getTimeoutWithAvailableCache;
#pragma warning disable 0169
		static Delegate GetGetTimeoutWithAvailableCacheHandler ()
		{
			if (cb_getTimeoutWithAvailableCache == null)
				cb_getTimeoutWithAvailableCache = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetTimeoutWithAvailableCache);
			return cb_getTimeoutWithAvailableCache;
		}

		/// <summary>
		/// Reads TimeoutWithAvailableCache from the managed peer of the Java object.
		/// </summary>
		static double n_GetTimeoutWithAvailableCache (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeoutWithAvailableCache;
		}
#pragma warning restore 0169

		public virtual unsafe double TimeoutWithAvailableCache {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='getTimeoutWithAvailableCache' and count(parameter)=0]"
			[Register ("getTimeoutWithAvailableCache", "()D", "GetGetTimeoutWithAvailableCacheHandler")]
			get {
				// "()D": the double form of this value; the Millis getter below is the int form.
				const string __id = "getTimeoutWithAvailableCache.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		static Delegate cb_getTimeoutWithAvailableCacheMillis;
#pragma warning disable 0169
		static Delegate GetGetTimeoutWithAvailableCacheMillisHandler ()
		{
			if (cb_getTimeoutWithAvailableCacheMillis == null)
				cb_getTimeoutWithAvailableCacheMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeoutWithAvailableCacheMillis);
			return cb_getTimeoutWithAvailableCacheMillis;
		}

		/// <summary>
		/// Returns the managed TimeoutWithAvailableCacheMillis value to Java.
		/// </summary>
		static int n_GetTimeoutWithAvailableCacheMillis (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TimeoutWithAvailableCacheMillis;
		}
#pragma warning restore 0169

		public virtual unsafe int TimeoutWithAvailableCacheMillis {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='getTimeoutWithAvailableCacheMillis' and count(parameter)=0]"
			[Register ("getTimeoutWithAvailableCacheMillis", "()I", "GetGetTimeoutWithAvailableCacheMillisHandler")]
			get {
				// The signature "()I" must match the Java declaration or the method ID lookup
				// fails.
				const string __id = "getTimeoutWithAvailableCacheMillis.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for allowCaching, which returns a Java boolean.
		/// </summary>
		static Delegate cb_allowCaching;
#pragma warning disable 0169
		static Delegate GetAllowCachingHandler ()
		{
			if (cb_allowCaching == null)
				cb_allowCaching = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AllowCaching);
			return cb_allowCaching;
		}

		/// <summary>
		/// Calls AllowCaching on the managed peer, so a subclass override answers Java's call.
		/// </summary>
		static bool n_AllowCaching (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllowCaching ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='allowCaching' and count(parameter)=0]"
		[Register ("allowCaching", "()Z", "GetAllowCachingHandler")]
		public virtual unsafe bool AllowCaching ()
		{
			// "()Z": no arguments, returns a Java boolean, read with InvokeVirtualBooleanMethod.
			const string __id = "allowCaching.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for allowSyncing callbacks.
		/// </summary>
		static Delegate cb_allowSyncing;
#pragma warning disable 0169
		static Delegate GetAllowSyncingHandler ()
		{
			if (cb_allowSyncing == null)
				cb_allowSyncing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AllowSyncing);
			return cb_allowSyncing;
		}

		/// <summary>
		/// Forwards Java's allowSyncing call to the virtual AllowSyncing method.
		/// </summary>
		static bool n_AllowSyncing (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllowSyncing ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='allowSyncing' and count(parameter)=0]"
		[Register ("allowSyncing", "()Z", "GetAllowSyncingHandler")]
		public virtual unsafe bool AllowSyncing ()
		{
			// Same boolean signature as allowCaching, under a different Java name.
			const string __id = "allowSyncing.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='doNotCache' and count(parameter)=0]"
		[Register ("doNotCache", "()Lcom/drateza/caching/DratezaCacheProtocol;", "")]
		public static unsafe global::Com.Drateza.Caching.DratezaCacheProtocol DoNotCache ()
		{
			// The Register attribute gives no handler, and the method is static, so this call has
			// no callback path and cannot be overridden.
			const string __id = "doNotCache.()Lcom/drateza/caching/DratezaCacheProtocol;";
			// A static call with no arguments. It returns a local reference to the Java object the
			// method produces.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef lets GetObject take over and release the local reference. It
			// returns the existing managed peer for that Java object if one exists, otherwise a
			// new wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.DratezaCacheProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='setContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("setContext", "(Landroid/content/Context;)V", "")]
		public static unsafe void SetContext (global::Android.Content.Context p0)
		{
			// The signature names android.content.Context as the parameter type, so p0's Java
			// class must be assignable to it.
			const string __id = "setContext.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is passed to Java as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so its handle cannot be
				// collected while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for shouldReadFromCache. The _D suffix marks its single double
		/// parameter.
		/// </summary>
		static Delegate cb_shouldReadFromCache_D;
#pragma warning disable 0169
		static Delegate GetShouldReadFromCache_DHandler ()
		{
			if (cb_shouldReadFromCache_D == null)
				cb_shouldReadFromCache_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, bool>) n_ShouldReadFromCache_D);
			return cb_shouldReadFromCache_D;
		}

		/// <summary>
		/// Passes the double argument from Java straight through to the virtual
		/// ShouldReadFromCache.
		/// </summary>
		static bool n_ShouldReadFromCache_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			return global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShouldReadFromCache (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='shouldReadFromCache' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("shouldReadFromCache", "(D)Z", "GetShouldReadFromCache_DHandler")]
		public virtual unsafe bool ShouldReadFromCache (double p0)
		{
			// "(D)Z": takes one double and returns a boolean.
			const string __id = "shouldReadFromCache.(D)Z";
			// One argument slot holds p0; the stack buffer lives only for the duration of this
			// call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='standard' and count(parameter)=0]"
		[Register ("standard", "()Lcom/drateza/caching/DratezaCacheProtocol;", "")]
		public static unsafe global::Com.Drateza.Caching.DratezaCacheProtocol Standard ()
		{
			// Another static factory with no arguments and the same return handling as DoNotCache.
			const string __id = "standard.()Lcom/drateza/caching/DratezaCacheProtocol;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Takes over the returned local reference and wraps the resulting Java object.
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.DratezaCacheProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for withAllowCaching. Its Func returns IntPtr because the Java method
		/// returns an object.
		/// </summary>
		static Delegate cb_withAllowCaching_Z;
#pragma warning disable 0169
		static Delegate GetWithAllowCaching_ZHandler ()
		{
			if (cb_withAllowCaching_Z == null)
				cb_withAllowCaching_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_WithAllowCaching_Z);
			return cb_withAllowCaching_Z;
		}

		static IntPtr n_WithAllowCaching_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// ToLocalJniHandle turns the managed result into a new local reference that Java can
			// receive as its return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WithAllowCaching (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='withAllowCaching' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("withAllowCaching", "(Z)Lcom/drateza/caching/DratezaCacheProtocol;", "GetWithAllowCaching_ZHandler")]
		public virtual unsafe global::Com.Drateza.Caching.DratezaCacheProtocol WithAllowCaching (bool p0)
		{
			// "(Z)L…;": takes a boolean and returns a DratezaCacheProtocol object.
			const string __id = "withAllowCaching.(Z)Lcom/drateza/caching/DratezaCacheProtocol;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns a local reference to whatever object the Java method gives back; whether it
			// is this object or another is decided in Java.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetObject takes over the local reference, so the caller does not release it.
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.DratezaCacheProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for withAllowSyncing callbacks.
		/// </summary>
		static Delegate cb_withAllowSyncing_Z;
#pragma warning disable 0169
		static Delegate GetWithAllowSyncing_ZHandler ()
		{
			if (cb_withAllowSyncing_Z == null)
				cb_withAllowSyncing_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_WithAllowSyncing_Z);
			return cb_withAllowSyncing_Z;
		}

		/// <summary>
		/// Wraps the managed WithAllowSyncing result in a local reference that is returned to Java.
		/// </summary>
		static IntPtr n_WithAllowSyncing_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WithAllowSyncing (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='withAllowSyncing' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("withAllowSyncing", "(Z)Lcom/drateza/caching/DratezaCacheProtocol;", "GetWithAllowSyncing_ZHandler")]
		public virtual unsafe global::Com.Drateza.Caching.DratezaCacheProtocol WithAllowSyncing (bool p0)
		{
			// Boolean in, DratezaCacheProtocol out, the same shape as withAllowCaching.
			const string __id = "withAllowSyncing.(Z)Lcom/drateza/caching/DratezaCacheProtocol;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.DratezaCacheProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for withForcedRefreshRate, which takes one double.
		/// </summary>
		static Delegate cb_withForcedRefreshRate_D;
#pragma warning disable 0169
		static Delegate GetWithForcedRefreshRate_DHandler ()
		{
			if (cb_withForcedRefreshRate_D == null)
				cb_withForcedRefreshRate_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_WithForcedRefreshRate_D);
			return cb_withForcedRefreshRate_D;
		}

		/// <summary>
		/// Calls the managed override and returns its result to Java as a local reference.
		/// </summary>
		static IntPtr n_WithForcedRefreshRate_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WithForcedRefreshRate (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='withForcedRefreshRate' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("withForcedRefreshRate", "(D)Lcom/drateza/caching/DratezaCacheProtocol;", "GetWithForcedRefreshRate_DHandler")]
		public virtual unsafe global::Com.Drateza.Caching.DratezaCacheProtocol WithForcedRefreshRate (double p0)
		{
			// "(D)L…;": takes one double and returns a DratezaCacheProtocol object.
			const string __id = "withForcedRefreshRate.(D)Lcom/drateza/caching/DratezaCacheProtocol;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.DratezaCacheProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for withRefreshRate callbacks.
		/// </summary>
		static Delegate cb_withRefreshRate_D;
#pragma warning disable 0169
		static Delegate GetWithRefreshRate_DHandler ()
		{
			if (cb_withRefreshRate_D == null)
				cb_withRefreshRate_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_WithRefreshRate_D);
			return cb_withRefreshRate_D;
		}

		/// <summary>
		/// Forwards Java's call, with its double argument, to WithRefreshRate.
		/// </summary>
		static IntPtr n_WithRefreshRate_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WithRefreshRate (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='withRefreshRate' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("withRefreshRate", "(D)Lcom/drateza/caching/DratezaCacheProtocol;", "GetWithRefreshRate_DHandler")]
		public virtual unsafe global::Com.Drateza.Caching.DratezaCacheProtocol WithRefreshRate (double p0)
		{
			// The id must match the Java name and signature for the cached lookup to resolve.
			const string __id = "withRefreshRate.(D)Lcom/drateza/caching/DratezaCacheProtocol;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.DratezaCacheProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for withTimeout callbacks.
		/// </summary>
		static Delegate cb_withTimeout_D;
#pragma warning disable 0169
		static Delegate GetWithTimeout_DHandler ()
		{
			if (cb_withTimeout_D == null)
				cb_withTimeout_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_WithTimeout_D);
			return cb_withTimeout_D;
		}

		/// <summary>
		/// Returns the managed WithTimeout result to Java as a new local reference.
		/// </summary>
		static IntPtr n_WithTimeout_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WithTimeout (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='withTimeout' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("withTimeout", "(D)Lcom/drateza/caching/DratezaCacheProtocol;", "GetWithTimeout_DHandler")]
		public virtual unsafe global::Com.Drateza.Caching.DratezaCacheProtocol WithTimeout (double p0)
		{
			// Takes a double; the int getTimeoutMillis has no matching With* setter in this class.
			const string __id = "withTimeout.(D)Lcom/drateza/caching/DratezaCacheProtocol;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.DratezaCacheProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for withTimeoutWithAvailableCache callbacks.
		/// </summary>
		static Delegate cb_withTimeoutWithAvailableCache_D;
#pragma warning disable 0169
		static Delegate GetWithTimeoutWithAvailableCache_DHandler ()
		{
			if (cb_withTimeoutWithAvailableCache_D == null)
				cb_withTimeoutWithAvailableCache_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_WithTimeoutWithAvailableCache_D);
			return cb_withTimeoutWithAvailableCache_D;
		}

		/// <summary>
		/// Forwards the double argument to the managed WithTimeoutWithAvailableCache and returns
		/// its result as a local reference.
		/// </summary>
		static IntPtr n_WithTimeoutWithAvailableCache_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DratezaCacheProtocol> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WithTimeoutWithAvailableCache (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.caching']/class[@name='DratezaCacheProtocol']/method[@name='withTimeoutWithAvailableCache' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("withTimeoutWithAvailableCache", "(D)Lcom/drateza/caching/DratezaCacheProtocol;", "GetWithTimeoutWithAvailableCache_DHandler")]
		public virtual unsafe global::Com.Drateza.Caching.DratezaCacheProtocol WithTimeoutWithAvailableCache (double p0)
		{
			// "(D)L…;": takes one double and returns a DratezaCacheProtocol object.
			const string __id = "withTimeoutWithAvailableCache.(D)Lcom/drateza/caching/DratezaCacheProtocol;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls virtually or non-virtually by the object's runtime type, like the other
			// InvokeVirtual calls in this class.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper it returns owns the local reference from the call.
			return global::Java.Lang.Object.GetObject<global::Com.Drateza.Caching.DratezaCacheProtocol> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
