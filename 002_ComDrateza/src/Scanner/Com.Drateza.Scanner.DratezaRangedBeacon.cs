/*
 * Exposes the Java class com/drateza/scanner/DratezaRangedBeacon to managed code as six read-only
 * properties: beacon, beacon identifier, distance, proximity, raw scan result and RSSI. Each
 * getter calls the matching Java getter through the shared _members table and wraps any object it
 * returns. For calls coming from Java, each property is paired with a cached delegate and a static
 * n_ method, so when Java calls a getter on an object whose managed subclass overrides the
 * property, Java gets the managed value. The six-argument constructor builds the Java object from
 * all six values, in the order set by its JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Drateza.Scanner {
	/// <summary>
	/// Maps this type onto the existing Java class com/drateza/scanner/DratezaRangedBeacon. Each
	/// getter below is a virtual Java method that a managed subclass can override.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/scanner/DratezaRangedBeacon", DoNotGenerateAcw=true)]
	public class DratezaRangedBeacon : global::Java.Lang.Object {
		/// <summary>
		/// One delegate per Java getter. Each starts null and is filled the first time its matching
		/// Get...Handler method runs, then reused.
		/// </summary>
		static Delegate? cb_getBeacon;
		static Delegate? cb_getBeaconIdentifier;
		static Delegate? cb_getDistance;
		static Delegate? cb_getProximity;
		static Delegate? cb_getRawScanResult;
		static Delegate? cb_getRssi;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on the Beacon getter. The runtime
		/// finds it by that string, so the two names must stay the same.
		/// </summary>
		static Delegate GetGetBeaconHandler ()
		{
			if (cb_getBeacon == null)
				cb_getBeacon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeacon);
			return cb_getBeacon;
		}

		/// <summary>
		/// Called from Java with a borrowed handle to the object (DoNotTransfer). It reads the
		/// managed Beacon property and returns that object to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetBeacon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Scanner.DratezaRangedBeacon __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Beacon);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetBeaconIdentifierHandler ()
		{
			if (cb_getBeaconIdentifier == null)
				cb_getBeaconIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeaconIdentifier);
			return cb_getBeaconIdentifier;
		}

		/// <summary>
		/// Follows the same steps as n_GetBeacon, but for the BeaconIdentifier property.
		/// </summary>
		static IntPtr n_GetBeaconIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Scanner.DratezaRangedBeacon __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BeaconIdentifier);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetDistanceHandler ()
		{
			if (cb_getDistance == null)
				cb_getDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetDistance);
			return cb_getDistance;
		}

		/// <summary>
		/// A primitive result: the double goes back to Java directly, with no JNI reference to
		/// create.
		/// </summary>
		static double n_GetDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Scanner.DratezaRangedBeacon __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Distance;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetProximityHandler ()
		{
			if (cb_getProximity == null)
				cb_getProximity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProximity);
			return cb_getProximity;
		}

		/// <summary>
		/// Returns the managed Proximity value to Java as a local reference, the same way
		/// n_GetBeacon does.
		/// </summary>
		static IntPtr n_GetProximity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Scanner.DratezaRangedBeacon __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Proximity);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetRawScanResultHandler ()
		{
			if (cb_getRawScanResult == null)
				cb_getRawScanResult = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRawScanResult);
			return cb_getRawScanResult;
		}

		/// <summary>
		/// Returns the managed RawScanResult to Java as a local reference, again following
		/// n_GetBeacon.
		/// </summary>
		static IntPtr n_GetRawScanResult (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Scanner.DratezaRangedBeacon __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RawScanResult);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetGetRssiHandler ()
		{
			if (cb_getRssi == null)
				cb_getRssi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRssi);
			return cb_getRssi;
		}

		/// <summary>
		/// Returns the int RSSI directly; like n_GetDistance it needs no handle conversion.
		/// </summary>
		static int n_GetRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Scanner.DratezaRangedBeacon __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaRangedBeacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Rssi;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaRangedBeacon'][@abstract='false']/method[@name='getBeacon' and count(parameter)=0]"
		public virtual unsafe global::Com.Drateza.Maps.DratezaBeacon? Beacon {
			[Register ("getBeacon", "()Lcom/drateza/maps/DratezaBeacon;", "GetGetBeaconHandler")]
			get {
				// The Java name plus its JNI signature. The getter takes no arguments, so null is
				// passed in place of an argument array.
				const string __id = "getBeacon.()Lcom/drateza/maps/DratezaBeacon;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the wrapper, which then
				// takes over releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaBeacon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaRangedBeacon'][@abstract='false']/method[@name='getBeaconIdentifier' and count(parameter)=0]"
		public virtual unsafe global::Com.Drateza.Maps.BeaconIdentifier? BeaconIdentifier {
			[Register ("getBeaconIdentifier", "()Lcom/drateza/maps/BeaconIdentifier;", "GetGetBeaconIdentifierHandler")]
			get {
				const string __id = "getBeaconIdentifier.()Lcom/drateza/maps/BeaconIdentifier;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.BeaconIdentifier> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaRangedBeacon'][@abstract='false']/method[@name='getDistance' and count(parameter)=0]"
		public virtual unsafe double Distance {
			[Register ("getDistance", "()D", "GetGetDistanceHandler")]
			get {
				const string __id = "getDistance.()D";
				// A double comes back as a plain value, so no wrapping or reference handling
				// follows.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaRangedBeacon'][@abstract='false']/method[@name='getProximity' and count(parameter)=0]"
		public virtual unsafe global::Com.Drateza.Scanner.BeaconProximity? Proximity {
			[Register ("getProximity", "()Lcom/drateza/scanner/BeaconProximity;", "GetGetProximityHandler")]
			get {
				const string __id = "getProximity.()Lcom/drateza/scanner/BeaconProximity;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same wrapping as Beacon, producing a BeaconProximity object from the returned
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.BeaconProximity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaRangedBeacon'][@abstract='false']/method[@name='getRawScanResult' and count(parameter)=0]"
		public virtual unsafe global::Com.Drateza.Scanner.DratezaScanResult? RawScanResult {
			[Register ("getRawScanResult", "()Lcom/drateza/scanner/DratezaScanResult;", "GetGetRawScanResultHandler")]
			get {
				const string __id = "getRawScanResult.()Lcom/drateza/scanner/DratezaScanResult;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same wrapping as Beacon. The scan result object returned here has the type used
				// in DratezaProximityEngine.OnGetData lists.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Scanner.DratezaScanResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaRangedBeacon'][@abstract='false']/method[@name='getRssi' and count(parameter)=0]"
		public virtual unsafe int Rssi {
			[Register ("getRssi", "()I", "GetGetRssiHandler")]
			get {
				const string __id = "getRssi.()I";
				// An int comes back directly, like Distance.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaRangedBeacon']/constructor[@name='DratezaRangedBeacon' and count(parameter)=6 and parameter[1][@type='com.drateza.maps.DratezaBeacon'] and parameter[2][@type='double'] and parameter[3][@type='int'] and parameter[4][@type='com.drateza.scanner.BeaconProximity'] and parameter[5][@type='com.drateza.maps.BeaconIdentifier'] and parameter[6][@type='com.drateza.scanner.DratezaScanResult']]"
		[Register (".ctor", "(Lcom/drateza/maps/DratezaBeacon;DILcom/drateza/scanner/BeaconProximity;Lcom/drateza/maps/BeaconIdentifier;Lcom/drateza/scanner/DratezaScanResult;)V", "")]
		public unsafe DratezaRangedBeacon (global::Com.Drateza.Maps.DratezaBeacon? p0, double p1, int p2, global::Com.Drateza.Scanner.BeaconProximity? p3, global::Com.Drateza.Maps.BeaconIdentifier? p4, global::Com.Drateza.Scanner.DratezaScanResult? p5)
			: base ((IntPtr) 0, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this wrapper already holds a handle.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// Arguments follow the signature order: DratezaBeacon, double, int,
				// BeaconProximity, BeaconIdentifier, DratezaScanResult. Each null object argument
				// is sent as a null Java reference.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// Distance and RSSI cross as plain double and int values.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : p4.Handle);
				__args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : p5.Handle);
				// The three steps must run in this order: allocate the Java object, take over its
				// reference with SetHandle, then run the Java constructor with the same six
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/maps/DratezaBeacon;DILcom/drateza/scanner/BeaconProximity;Lcom/drateza/maps/BeaconIdentifier;Lcom/drateza/scanner/DratezaScanResult;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/maps/DratezaBeacon;DILcom/drateza/scanner/BeaconProximity;Lcom/drateza/maps/BeaconIdentifier;Lcom/drateza/scanner/DratezaScanResult;)V", this, __args);
			} finally {
				// Only the four object arguments need KeepAlive. Their handles sit in the argument
				// array and must stay valid until the constructor returns, while the double and
				// int hold no handle.
				GC.KeepAlive (p0);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Per-class lookup table shared by every instance. Each __id string above is resolved
		/// against the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/scanner/DratezaRangedBeacon", typeof (DratezaRangedBeacon));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The raw handle of the bound Java class, read from the same table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists, for example one returned by a
		/// getter. transfer decides whether this wrapper takes over the given reference.
		/// </summary>
		protected DratezaRangedBeacon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
#pragma warning restore 1591
