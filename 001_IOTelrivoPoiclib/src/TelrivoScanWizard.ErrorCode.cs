/*
 * Mirrors the Java error-code holder nested in the scan wizard as C# integer constants, each tied
 * to its Java field name through Register. The ten values cover 0 through 9 with no gaps or
 * duplicates, though they are declared in alphabetical order, not numeric order. The class itself
 * only wraps existing Java objects, since it is sealed and its sole constructor is internal.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib {
	public partial class TelrivoScanWizard {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']"
		[global::Android.Runtime.Register ("io/telrivo/poiclib/TelrivoScanWizard$ErrorCode", DoNotGenerateAcw=true)]
		public sealed class ErrorCode : global::Java.Lang.Object {
		
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='ALREADY_SCANNING']"
			[Register ("ALREADY_SCANNING")]
			public const int AlreadyScanning = (int) 0;
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='BLUETOOTH_ERROR']"
			[Register ("BLUETOOTH_ERROR")]
			public const int BluetoothError = (int) 8;
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='BLUETOOTH_OFF']"
			[Register ("BLUETOOTH_OFF")]
			public const int BluetoothOff = (int) 1;
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='BUTTON_CONNECTION_TIMEOUT']"
			[Register ("BUTTON_CONNECTION_TIMEOUT")]
			public const int ButtonConnectionTimeout = (int) 4;
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='BUTTON_VERIFY_TIMEOUT']"
			[Register ("BUTTON_VERIFY_TIMEOUT")]
			public const int ButtonVerifyTimeout = (int) 5;
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='CANCELLED']"
			[Register ("CANCELLED")]
			public const int Cancelled = (int) 9;
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='INTERNET_FAILURE']"
			[Register ("INTERNET_FAILURE")]
			public const int InternetFailure = (int) 6;
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='INVALID_BUTTON_RESPONSE']"
			[Register ("INVALID_BUTTON_RESPONSE")]
			public const int InvalidButtonResponse = (int) 7;
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='NO_BUTTONS_FOUND_DURING_SCAN']"
			[Register ("NO_BUTTONS_FOUND_DURING_SCAN")]
			public const int NoButtonsFoundDuringScan = (int) 2;
			// Metadata.xml XPath field reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/class[@name='TelrivoScanWizard.ErrorCode']/field[@name='ONLY_PRIVATE_BUTTONS_FOUND']"
			[Register ("ONLY_PRIVATE_BUTTONS_FOUND")]
			public const int OnlyPrivateButtonsFound = (int) 3;

			/// <summary>
			/// Internal, so wrappers are only made inside the binding from a handle Java already
			/// holds. Being const, the values above need no instance and no JNI call, but they are
			/// copied into calling assemblies at compile time, so a changed value reaches callers
			/// only after they recompile.
			/// </summary>
			internal ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table keyed by the nested class's JNI name, with $ separating the outer and
			/// nested class as Java names them.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/telrivo/poiclib/TelrivoScanWizard$ErrorCode", typeof (ErrorCode));

			/// <summary>
			/// JNI class handle of the nested Java class, read from _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the runtime this class's member table for any instance calls on the wrapper.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType both come from _members, so this sealed wrapper is
			/// its own binding boundary.
			/// </summary>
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

		}
	}
}
