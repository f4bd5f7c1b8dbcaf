/*
 * Binds the Java class io/telrivo/poiclib/TelrivoButtonMode to a managed peer and exposes its four
 * int fields as C# constants with values 0 to 3. Because they are const, callers compile the
 * numbers in, so these values must match the Java fields, and callers must be rebuilt if the
 * values change. Creating an instance follows the same handle-check, allocate, set-handle and
 * construct order as other peers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonMode']"
	[global::Android.Runtime.Register ("io/telrivo/poiclib/TelrivoButtonMode", DoNotGenerateAcw=true)]
	public class TelrivoButtonMode : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonMode']/field[@name='Active']"
		[Register ("Active")]
		public const int Active = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonMode']/field[@name='PowerSave']"
		[Register ("PowerSave")]
		public const int PowerSave = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonMode']/field[@name='SuperActive']"
		[Register ("SuperActive")]
		public const int SuperActive = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonMode']/field[@name='UltraPowerSave']"
		[Register ("UltraPowerSave")]
		public const int UltraPowerSave = (int) 0;

		/// <summary>
		/// Hides the base class_ref and returns the JNI class handle from this class's own
		/// _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes member lookups made through the Java.Lang.Object base bind to
		/// io/telrivo/poiclib/TelrivoButtonMode.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1903:UseOnlyApiFeaturesForTargetedPlatform", Justification = "<Pending>")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1903:UseOnlyApiFeaturesForTargetedPlatform", Justification = "<Pending>")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1903:UseOnlyApiFeaturesForTargetedPlatform", Justification = "<Pending>")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running a Java constructor. transfer decides
		/// whether javaReference is taken over.
		/// </summary>
		protected TelrivoButtonMode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonMode']/constructor[@name='TelrivoButtonMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelrivoButtonMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, so one managed object never
			// gets two Java objects.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType() lets a subclass get an instance of its own Java class.
			global::Java.Interop.JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle must be set before FinishCreateInstance, which runs the ()V constructor
			// on this instance.
			SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Shared by all instances. The class name must match this class's Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telrivo/poiclib/TelrivoButtonMode", typeof (TelrivoButtonMode));
	}
}
