/*
 * Wraps the Java scan wizard so managed code can start and cancel a scan. Each public method packs
 * its arguments into JniArgumentValue slots and calls the Java method through the shared _members,
 * while a Get…Handler and n_… pair lets Java calls on a managed subclass reach its override. Start
 * passes the Java peer of a managed Callback, so events that Java raises on that peer come back
 * through Callback's own n_ handlers. Instances come from existing Java handles, since the only
 * constructor shown takes a handle and is protected.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']"
	[global::Android.Runtime.Register ("io/telrivo/poiclib/TelrivoScanWizard", DoNotGenerateAcw=true)]
	public partial class TelrivoScanWizard : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the wizard's Java type; Cancel and both Start overloads look up and
		/// invoke their methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telrivo/poiclib/TelrivoScanWizard", typeof (TelrivoScanWizard));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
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
		/// Only constructor: wraps an existing Java wizard, with transfer setting who owns the
		/// incoming reference.
		/// </summary>
		protected TelrivoScanWizard (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_cancel;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Cancel; the runtime calls it when a managed subclass
		/// overrides Cancel, and the delegate is cached in cb_cancel after the first call.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Java calls in here for an overridden cancel: the receiver handle is mapped to its
		/// managed wrapper and the virtual Cancel runs.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Telrivo.Poiclib.TelrivoScanWizard __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Cancel ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			const string __id = "cancel.()V";
		
			try {
				// Cancel takes no arguments, so null is passed instead of an argument array, and
				// the finally block has nothing to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_;
#pragma warning disable 0169
		static Delegate GetStart_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Handler ()
		{
			if (cb_start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_ == null)
				cb_start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_);
			return cb_start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_;
		}

		static void n_Start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::IO.Telrivo.Poiclib.TelrivoScanWizard __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback callback = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.Start (callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/method[@name='start' and count(parameter)=1 and parameter[1][@type='io.telrivo.poiclib.TelrivoScanWizard.Callback']]"
		[Register ("start", "(Lio/telrivo/poiclib/TelrivoScanWizard$Callback;)V", "GetStart_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Handler")]
		public virtual unsafe void Start (global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback callback)
		{
			// The two Java start overloads differ only in the signature part of __id; this one
			// takes just the Callback.
			const string __id = "start.(Lio/telrivo/poiclib/TelrivoScanWizard$Callback;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java receives the Callback's Java peer handle, so Java calls on it return
				// through Callback's n_ handlers; a null callback is sent as a Java null.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the callback wrapper reachable until the Java call returns, so its handle
				// stays valid during the call.
				GC.KeepAlive (callback);
			}
		}

		static Delegate? cb_start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Lio_telrivo_poiclib_TelrivoButtonListener_;
#pragma warning disable 0169
		static Delegate GetStart_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Lio_telrivo_poiclib_TelrivoButtonListener_Handler ()
		{
			if (cb_start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Lio_telrivo_poiclib_TelrivoButtonListener_ == null)
				cb_start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Lio_telrivo_poiclib_TelrivoButtonListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Lio_telrivo_poiclib_TelrivoButtonListener_);
			return cb_start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Lio_telrivo_poiclib_TelrivoButtonListener_;
		}

		static void n_Start_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Lio_telrivo_poiclib_TelrivoButtonListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback, IntPtr native_buttonListener)
		{
			global::IO.Telrivo.Poiclib.TelrivoScanWizard __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback callback = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			// The listener handle is resolved as the ITelrivoButtonListener interface type before
			// the virtual Start runs.
			global::IO.Telrivo.Poiclib.ITelrivoButtonListener buttonListener = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (native_buttonListener, JniHandleOwnership.DoNotTransfer)!;
			__this.Start (callback, buttonListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/method[@name='start' and count(parameter)=2 and parameter[1][@type='io.telrivo.poiclib.TelrivoScanWizard.Callback'] and parameter[2][@type='io.telrivo.poiclib.TelrivoButtonListener']]"
		[Register ("start", "(Lio/telrivo/poiclib/TelrivoScanWizard$Callback;Lio/telrivo/poiclib/TelrivoButtonListener;)V", "GetStart_Lio_telrivo_poiclib_TelrivoScanWizard_Callback_Lio_telrivo_poiclib_TelrivoButtonListener_Handler")]
		public virtual unsafe void Start (global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback callback, global::IO.Telrivo.Poiclib.ITelrivoButtonListener? buttonListener)
		{
			const string __id = "start.(Lio/telrivo/poiclib/TelrivoScanWizard$Callback;Lio/telrivo/poiclib/TelrivoButtonListener;)V";

			// The listener handle is read before the try with the same cast to Java.Lang.Object
			// that the callback uses, so a managed listener that does not derive from
			// Java.Lang.Object throws InvalidCastException here, before any JNI call.
			var native_buttonListener = buttonListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) buttonListener).Handle;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				__args [1] = new JniArgumentValue (native_buttonListener);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until Java returns; GC.KeepAlive on a null listener
				// does nothing.
				GC.KeepAlive (callback);
				GC.KeepAlive (buttonListener);
			}
		}

	}
}
