using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Scanner {
	[global::Android.Runtime.Register ("com/drateza/scanner/DratezaScanResult", DoNotGenerateAcw=true)]
	public class DratezaScanResult : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/scanner/DratezaScanResult", typeof (DratezaScanResult));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		protected DratezaScanResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// event args
	public class DidChangeNearestBeaconEventArgs : EventArgs
	{
		public DidChangeNearestBeaconEventArgs (DratezaBeaconScanner p0, DratezaRangedBeacon p1)
		{
			P0 = p0;
			P1 = p1;
		}
		public DratezaBeaconScanner P0 { get; }
		public DratezaRangedBeacon P1 { get; }
	}

	public class DidRangeBeaconsEventArgs : EventArgs
	{
		public DidRangeBeaconsEventArgs (DratezaBeaconScanner p0, IList<DratezaRangedBeacon> p1)
		{
			P0 = p0;
			P1 = p1;
		}
		public DratezaBeaconScanner P0 { get; }
		public IList<DratezaRangedBeacon> P1 { get; }
	}

	public class IsValidNearestBeaconEventArgs : EventArgs
	{
		/// <summary>
		/// The implementor always passes true for handled, so handlers that do nothing accept the
		/// beacon.
		/// </summary>
		public IsValidNearestBeaconEventArgs (bool handled, DratezaBeaconScanner p0, DratezaRangedBeacon p1)
		{
			Handled = handled;
			P0 = p0;
			P1 = p1;
		}
		public bool Handled { get; set; }
		public DratezaBeaconScanner P0 { get; }
		public DratezaRangedBeacon P1 { get; }
	}

	// implementation
	[global::Android.Runtime.Register ("mono/com/drateza/scanner/DratezaBeaconScannerListenerImplementor")]
	internal sealed class IDratezaBeaconScannerListenerImplementor : global::Java.Lang.Object, IDratezaBeaconScannerListener {
		/// <summary>
		/// Passed unchanged as the sender of every event raised below.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance allocates the Java object first; FinishCreateInstance must then run
		/// its constructor on that handle before any use.
		/// </summary>
		public IDratezaBeaconScannerListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/drateza/scanner/DratezaBeaconScannerListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<DidChangeNearestBeaconEventArgs> DidChangeNearestBeaconHandler;
		public EventHandler<DidRangeBeaconsEventArgs> DidRangeBeaconsHandler;
		public EventHandler<IsValidNearestBeaconEventArgs> IsValidNearestBeaconHandler;

		public void DidChangeNearestBeacon (DratezaBeaconScanner p0, DratezaRangedBeacon p1)
		{
			// Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
			// between the check and the call.
			var __h = DidChangeNearestBeaconHandler;
			if (__h != null)
				__h (sender, new DidChangeNearestBeaconEventArgs (p0, p1));
		}

		public void DidRangeBeacons (DratezaBeaconScanner p0, IList<DratezaRangedBeacon> p1)
		{
			var __h = DidRangeBeaconsHandler;
			if (__h != null)
				__h (sender, new DidRangeBeaconsEventArgs (p0, p1));
		}

		public bool IsValidNearestBeacon (DratezaBeaconScanner p0, DratezaRangedBeacon p1)
		{
			var __h = IsValidNearestBeaconHandler;
			// With no handler subscribed, the beacon is reported as not valid.
			if (__h == null)
				return false;
			// Handled starts true. Handlers see and may overwrite the same args, so with several
			// handlers the last write wins.
			var __e = new IsValidNearestBeaconEventArgs (true, p0, p1);
			__h (sender, __e);
			return __e.Handled;
		}

		/// <summary>
		/// True only when all three handlers are null, meaning nothing is left to forward.
		/// </summary>
		internal static bool __IsEmpty (IDratezaBeaconScannerListenerImplementor value)
		{
			return value.DidChangeNearestBeaconHandler == null &&
				value.DidRangeBeaconsHandler == null &&
				value.IsValidNearestBeaconHandler == null;
		}
	}
}
