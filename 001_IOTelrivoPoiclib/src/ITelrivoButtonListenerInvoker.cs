/*
 * Bridges the Java interface io.telrivo.poiclib.TelrivoButtonListener in both directions. Outward,
 * each public listener method finds its Java method ID from class_ref on first use, packs its
 * arguments into a stack array of JValue in the order of its JNI descriptor, and invokes the
 * method on the wrapped object. Inward, each static n_ method turns the handles of an incoming JNI
 * call into managed objects and forwards the call to the managed ITelrivoButtonListener behind the
 * receiver, while each Get...Handler builds and caches the delegate for its n_ method. The
 * constructor must set class_ref before any outward call, and Dispose releases it.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib
{
	/// <summary>
	/// Managed proxy for a Java object that implements io.telrivo.poiclib.TelrivoButtonListener.
	/// DoNotGenerateAcw stops the build from emitting a Java wrapper class for it, because the Java
	/// side already exists. Calls made on this proxy go out through JNI to that object.
	/// </summary>
	[global::Android.Runtime.Register ("io/telrivo/poiclib/TelrivoButtonListener", DoNotGenerateAcw=true)]
	internal class ITelrivoButtonListenerInvoker : global::Java.Lang.Object, global::IO.Telrivo.Poiclib.ITelrivoButtonListener {
		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped object, not to the interface
		/// class, so method IDs are looked up on the concrete class. It is zero before the
		/// constructor sets it and after Dispose.
		/// </summary>
		nint class_ref;
		/// <summary>
		/// Static peer metadata for the interface type, shared by every instance and read from
		/// _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the per-instance class reference rather than the interface class
		/// held by _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type taken from _members, which was built with
		/// typeof(ITelrivoButtonListenerInvoker).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Handle of the Java interface class itself, held by _members and used by Validate for the
		/// instanceof test. Unlike class_ref, this class neither creates nor deletes it.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hides the base GetObject with a version typed to the listener interface; transfer says
		/// whether the caller's ownership of handle passes to the returned wrapper.
		/// </summary>
		public static new global::IO.Telrivo.Poiclib.ITelrivoButtonListener? GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose object does not implement
		/// TelrivoButtonListener is rejected before any peer state exists.
		/// </summary>
		static nint Validate (nint handle)
		{
			// Example: a handle to a plain java.lang.Object fails this test, and the exception
			// message names that Java class.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (
				        $"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'io.telrivo.poiclib.TelrivoButtonListener'.");
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base dispose runs.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing after the check makes a second Dispose skip the delete instead of freeing
			// the same reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}



		/// <summary>
		/// Validate runs first through the base call, and only then does the body read Handle to
		/// fetch the object's class.
		/// </summary>
		public ITelrivoButtonListenerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only within the current JNI
			// frame.
			var lref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			// Promoted to a global reference so class_ref stays valid for later calls from other
			// frames and threads.
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (lref);
			// The local copy is not needed once the global one exists, and deleting it keeps the
			// local reference table from growing.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (lref);
		}

		/// <summary>
		/// Delegate cache shared by all instances; it stays null until the handler getter below
		/// first runs.
		/// </summary>
		static Delegate? cb_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_OnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II through
		/// JNINativeWrapper.CreateDelegate and reuses that delegate on later calls. The cast
		/// compiles only because the n_ method's parameter list matches _JniMarshal_PPLII_V.
		/// </summary>
		static Delegate GetOnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_IIHandler ()
		{
			if (cb_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II is null)
				cb_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II);
			return cb_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II;
		}

		/// <summary>
		/// Entry point for a Java-side call: jnienv is the JNI environment pointer, native__this
		/// the receiver and native_p0 the button. The two ints arrive as C# ints and pass through
		/// unchanged.
		/// </summary>
		static void n_OnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			// DoNotTransfer leaves both references with the JNI call that passed them, so the
			// managed wrappers do not delete them.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// If __this is itself an invoker, this call goes straight back out to Java through the
			// outward method below.
			__this.OnBootCounterUpdated (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, where IntPtr.Zero means not looked up yet. It is tied to
		/// this instance's class_ref, so it is not shared between instances whose Java classes may
		/// differ.
		/// </summary>
		IntPtr id_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II;
		/// <summary>
		/// Calls onBootCounterUpdated on the wrapped Java object with descriptor
		/// (Lio/telrivo/poiclib/TelrivoButton;II)V, that is one TelrivoButton and two ints with a
		/// void result.
		/// </summary>
		public unsafe void OnBootCounterUpdated (global::IO.Telrivo.Poiclib.TelrivoButton? p0, int p1, int p2)
		{
			if (id_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II == IntPtr.Zero)
				id_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II = JNIEnv.GetMethodID (class_ref, "onBootCounterUpdated", "(Lio/telrivo/poiclib/TelrivoButton;II)V");
			// Stack array sized to the three descriptor arguments. Its slot order must follow the
			// descriptor, because JNI reads the arguments by position.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// Invokes through Handle, the wrapped object, using the ID found on that object's own
			// class.
			JNIEnv.CallVoidMethod (Handle, id_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II, __args);
		}

		/// <summary>
		/// Same lazy, shared delegate cache as above, for onButtonClickOrHold.
		/// </summary>
		static Delegate? cb_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate with _JniMarshal_PPLZIZZ_V, the delegate type also used for the
		/// single-or-double-click and up-or-down callbacks, since all three share one parameter
		/// list.
		/// </summary>
		static Delegate GetOnButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler ()
		{
			if (cb_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ is null)
				cb_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZIZZ_V) n_OnButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ);
			return cb_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
		}

		/// <summary>
		/// The bool and int arguments arrive already as C# values, and only the button handle needs
		/// turning into a managed object.
		/// </summary>
		static void n_OnButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, bool p3, bool p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnButtonClickOrHold (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
		/// <summary>
		/// Descriptor (Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V means button, boolean, int,
		/// boolean, boolean. The five JValue slots below follow that order exactly, so p2 goes into
		/// slot 2 as an int.
		/// </summary>
		public unsafe void OnButtonClickOrHold (global::IO.Telrivo.Poiclib.TelrivoButton? p0, bool p1, int p2, bool p3, bool p4)
		{
			if (id_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ == IntPtr.Zero)
				id_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ = JNIEnv.GetMethodID (class_ref, "onButtonClickOrHold", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (Handle, id_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ, __args);
		}

		static Delegate? cb_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same delegate type as onButtonClickOrHold; only the target n_ method differs.
		/// </summary>
		static Delegate GetOnButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler ()
		{
			if (cb_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ is null)
				cb_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZIZZ_V) n_OnButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ);
			return cb_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
		}

		/// <summary>
		/// Shares its parameter list with n_OnButtonClickOrHold, so the two differ only in which
		/// listener method they forward to. Swapping the two forward calls would still compile.
		/// </summary>
		static void n_OnButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, bool p3, bool p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnButtonSingleOrDoubleClick (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
		/// <summary>
		/// Uses the same ZIZZ descriptor as OnButtonClickOrHold, and only the name string selects
		/// onButtonSingleOrDoubleClick, so a misspelt name is not caught at compile time.
		/// </summary>
		public unsafe void OnButtonSingleOrDoubleClick (global::IO.Telrivo.Poiclib.TelrivoButton? p0, bool p1, int p2, bool p3, bool p4)
		{
			if (id_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ == IntPtr.Zero)
				id_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ = JNIEnv.GetMethodID (class_ref, "onButtonSingleOrDoubleClick", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (Handle, id_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ, __args);
		}

		static Delegate? cb_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPLZIZZZ_V, whose parameter list matches this n_ method, which has one
		/// more bool than the click-or-hold callbacks.
		/// </summary>
		static Delegate GetOnButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZHandler ()
		{
			if (cb_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ is null)
				cb_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZIZZZ_V) n_OnButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ);
			return cb_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ;
		}

		/// <summary>
		/// Unlike the other callbacks, its parameters carry names, which it keeps when forwarding.
		/// The three flags are passed on exactly as received.
		/// </summary>
		static void n_OnButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick, bool isHold)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, JniHandleOwnership.DoNotTransfer)!;
			__this.OnButtonSingleOrDoubleClickOrHold (button, wasQueued, timeDiff, isSingleClick, isDoubleClick, isHold);
		}
#pragma warning restore 0169

		IntPtr id_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ;
		/// <summary>
		/// Descriptor (Lio/telrivo/poiclib/TelrivoButton;ZIZZZ)V adds a fifth boolean for isHold,
		/// so six JValue slots are needed: button, wasQueued, timeDiff, isSingleClick,
		/// isDoubleClick and isHold, in that order.
		/// </summary>
		public unsafe void OnButtonSingleOrDoubleClickOrHold (global::IO.Telrivo.Poiclib.TelrivoButton? button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick, bool isHold)
		{
			if (id_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ == IntPtr.Zero)
				id_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ = JNIEnv.GetMethodID (class_ref, "onButtonSingleOrDoubleClickOrHold", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZZ)V");
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (button);
			__args [1] = new JValue (wasQueued);
			__args [2] = new JValue (timeDiff);
			__args [3] = new JValue (isSingleClick);
			__args [4] = new JValue (isDoubleClick);
			__args [5] = new JValue (isHold);
			JNIEnv.CallVoidMethod (Handle, id_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ, __args);
		}

		static Delegate? cb_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
#pragma warning disable 0169
		/// <summary>
		/// Third user of the ZIZZ delegate type, alongside click-or-hold and
		/// single-or-double-click.
		/// </summary>
		static Delegate GetOnButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler ()
		{
			if (cb_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ is null)
				cb_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZIZZ_V) n_OnButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ);
			return cb_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
		}

		/// <summary>
		/// Forwards to OnButtonUpOrDown with the same five-value shape as the two click callbacks.
		/// </summary>
		static void n_OnButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, int p2, bool p3, bool p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnButtonUpOrDown (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
		/// <summary>
		/// Same ZIZZ descriptor as the two click methods, so __args must again hold button,
		/// boolean, int, boolean and boolean in that order.
		/// </summary>
		public unsafe void OnButtonUpOrDown (global::IO.Telrivo.Poiclib.TelrivoButton? p0, bool p1, int p2, bool p3, bool p4)
		{
			if (id_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ == IntPtr.Zero)
				id_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ = JNIEnv.GetMethodID (class_ref, "onButtonUpOrDown", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (Handle, id_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ, __args);
		}

		static Delegate? cb_onConnect_Lio_telrivo_poiclib_TelrivoButton_;
#pragma warning disable 0169
		/// <summary>
		/// Uses _JniMarshal_PPL_V, the delegate type shared with onReady, because both callbacks
		/// take only the button.
		/// </summary>
		static Delegate GetOnConnect_Lio_telrivo_poiclib_TelrivoButton_Handler ()
		{
			if (cb_onConnect_Lio_telrivo_poiclib_TelrivoButton_ is null)
				cb_onConnect_Lio_telrivo_poiclib_TelrivoButton_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnect_Lio_telrivo_poiclib_TelrivoButton_);
			return cb_onConnect_Lio_telrivo_poiclib_TelrivoButton_;
		}

		/// <summary>
		/// Takes just the receiver and the button handle, so the button is the only value to
		/// marshal.
		/// </summary>
		static void n_OnConnect_Lio_telrivo_poiclib_TelrivoButton_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnConnect (p0);
		}
#pragma warning restore 0169

		IntPtr id_onConnect_Lio_telrivo_poiclib_TelrivoButton_;
		/// <summary>
		/// Descriptor (Lio/telrivo/poiclib/TelrivoButton;)V has a single object argument, so the
		/// JValue array has one slot.
		/// </summary>
		public unsafe void OnConnect (global::IO.Telrivo.Poiclib.TelrivoButton? p0)
		{
			if (id_onConnect_Lio_telrivo_poiclib_TelrivoButton_ == IntPtr.Zero)
				id_onConnect_Lio_telrivo_poiclib_TelrivoButton_ = JNIEnv.GetMethodID (class_ref, "onConnect", "(Lio/telrivo/poiclib/TelrivoButton;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onConnect_Lio_telrivo_poiclib_TelrivoButton_, __args);
		}

		static Delegate? cb_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLI_V is shared with onGotRevision, whose callback also takes a button and
		/// one int.
		/// </summary>
		static Delegate GetOnConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_IHandler ()
		{
			if (cb_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I is null)
				cb_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I);
			return cb_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I;
		}

		static void n_OnConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnConnectionFailed (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I;
		/// <summary>
		/// Descriptor (Lio/telrivo/poiclib/TelrivoButton;I)V puts the button in slot 0 and the int
		/// in slot 1.
		/// </summary>
		public unsafe void OnConnectionFailed (global::IO.Telrivo.Poiclib.TelrivoButton? p0, int p1)
		{
			if (id_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I == IntPtr.Zero)
				id_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I = JNIEnv.GetMethodID (class_ref, "onConnectionFailed", "(Lio/telrivo/poiclib/TelrivoButton;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I, __args);
		}

		static Delegate? cb_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ;
#pragma warning disable 0169
		/// <summary>
		/// It is the only callback here with an int followed by a boolean, so it alone uses
		/// _JniMarshal_PPLIZ_V.
		/// </summary>
		static Delegate GetOnDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZHandler ()
		{
			if (cb_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ is null)
				cb_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZ_V) n_OnDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ);
			return cb_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ;
		}

		/// <summary>
		/// p1 is the int and p2 the bool, matching the IZ order of the descriptor below.
		/// </summary>
		static void n_OnDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, bool p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDisconnect (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ;
		/// <summary>
		/// Descriptor (Lio/telrivo/poiclib/TelrivoButton;IZ)V means button, int, boolean. Swapping
		/// p1 and p2 in __args would still compile, since JValue accepts both, but Java would then
		/// read the int slot as a boolean and the boolean slot as an int.
		/// </summary>
		public unsafe void OnDisconnect (global::IO.Telrivo.Poiclib.TelrivoButton? p0, int p1, bool p2)
		{
			if (id_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ == IntPtr.Zero)
				id_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ = JNIEnv.GetMethodID (class_ref, "onDisconnect", "(Lio/telrivo/poiclib/TelrivoButton;IZ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ, __args);
		}

		static Delegate? cb_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I;
#pragma warning disable 0169
		/// <summary>
		/// Reuses _JniMarshal_PPLI_V from onConnectionFailed, because its parameter list is the
		/// same.
		/// </summary>
		static Delegate GetOnGotRevision_Lio_telrivo_poiclib_TelrivoButton_IHandler ()
		{
			if (cb_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I is null)
				cb_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnGotRevision_Lio_telrivo_poiclib_TelrivoButton_I);
			return cb_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I;
		}

		static void n_OnGotRevision_Lio_telrivo_poiclib_TelrivoButton_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnGotRevision (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I;
		/// <summary>
		/// Same (button, int) descriptor as OnConnectionFailed; only the name onGotRevision
		/// differs.
		/// </summary>
		public unsafe void OnGotRevision (global::IO.Telrivo.Poiclib.TelrivoButton? p0, int p1)
		{
			if (id_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I == IntPtr.Zero)
				id_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I = JNIEnv.GetMethodID (class_ref, "onGotRevision", "(Lio/telrivo/poiclib/TelrivoButton;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I, __args);
		}

		static Delegate? cb_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II;
#pragma warning disable 0169
		/// <summary>
		/// Shares _JniMarshal_PPLII_V with onBootCounterUpdated, as both take a button and two
		/// ints.
		/// </summary>
		static Delegate GetOnReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_IIHandler ()
		{
			if (cb_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II is null)
				cb_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II);
			return cb_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II;
		}

		static void n_OnReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnReadRemoteRssi (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II;
		/// <summary>
		/// Descriptor (Lio/telrivo/poiclib/TelrivoButton;II)V is identical to the one in
		/// OnBootCounterUpdated, so only the name string keeps the two apart.
		/// </summary>
		public unsafe void OnReadRemoteRssi (global::IO.Telrivo.Poiclib.TelrivoButton? p0, int p1, int p2)
		{
			if (id_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II == IntPtr.Zero)
				id_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II = JNIEnv.GetMethodID (class_ref, "onReadRemoteRssi", "(Lio/telrivo/poiclib/TelrivoButton;II)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II, __args);
		}

		static Delegate? cb_onReady_Lio_telrivo_poiclib_TelrivoButton_;
#pragma warning disable 0169
		/// <summary>
		/// Reuses _JniMarshal_PPL_V from onConnect, because this callback also takes only the
		/// button.
		/// </summary>
		static Delegate GetOnReady_Lio_telrivo_poiclib_TelrivoButton_Handler ()
		{
			if (cb_onReady_Lio_telrivo_poiclib_TelrivoButton_ is null)
				cb_onReady_Lio_telrivo_poiclib_TelrivoButton_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReady_Lio_telrivo_poiclib_TelrivoButton_);
			return cb_onReady_Lio_telrivo_poiclib_TelrivoButton_;
		}

		static void n_OnReady_Lio_telrivo_poiclib_TelrivoButton_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.ITelrivoButtonListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnReady (p0);
		}
#pragma warning restore 0169

		IntPtr id_onReady_Lio_telrivo_poiclib_TelrivoButton_;
		/// <summary>
		/// Same single-button descriptor as OnConnect; the method ID is looked up once per instance
		/// and then reused.
		/// </summary>
		public unsafe void OnReady (global::IO.Telrivo.Poiclib.TelrivoButton? p0)
		{
			if (id_onReady_Lio_telrivo_poiclib_TelrivoButton_ == IntPtr.Zero)
				id_onReady_Lio_telrivo_poiclib_TelrivoButton_ = JNIEnv.GetMethodID (class_ref, "onReady", "(Lio/telrivo/poiclib/TelrivoButton;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onReady_Lio_telrivo_poiclib_TelrivoButton_, __args);
		}

		/// <summary>
		/// Built once for the type from the Java interface name and this invoker type. The
		/// JniPeerMembers property, ThresholdType and java_class_ref all read from it, and as a
		/// static field initializer it is set before any of them use it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("io/telrivo/poiclib/TelrivoButtonListener", typeof (ITelrivoButtonListenerInvoker));
	}

}

#pragma warning restore 1591
