/*
 * Binds the Java class io/telrivo/poiclib/TelrivoButtonAdapter to a managed peer that implements
 * ITelrivoButtonListener, so C# code can subclass it and override only the callbacks it needs.
 * Each Java callback is served by four members: a static delegate cache, a getter that fills that
 * cache on first request, a static n_ entry point that Java calls, and a public virtual method.
 * Calls from Java enter through the n_ method, which finds the managed peers for the adapter and
 * the button and then calls the virtual method. Calls from C# to a virtual method pack the
 * arguments and invoke the Java method. All of these share the static _members table for class and
 * method lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonAdapter']"
	[global::Android.Runtime.Register ("io/telrivo/poiclib/TelrivoButtonAdapter", DoNotGenerateAcw=true)]
	public class TelrivoButtonAdapter : global::Java.Lang.Object, global::IO.Telrivo.Poiclib.ITelrivoButtonListener {
		/// <summary>
		/// Hides the base class_ref, so code in this binding gets the JNI class handle for
		/// io/telrivo/poiclib/TelrivoButtonAdapter, read from _members, rather than the base
		/// class's handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's own member table, so lookups made through the Java.Lang.Object base
		/// bind to io/telrivo/poiclib/TelrivoButtonAdapter.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1903:UseOnlyApiFeaturesForTargetedPlatform", Justification = "<Pending>")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and the managed type this
		/// binding is registered for. Both are read from the same _members table that
		/// JniPeerMembers returns, so the three always agree.
		/// </summary>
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
		/// Used when the runtime wraps a Java object that already exists, such as the adapter
		/// handed to an n_ method. No Java constructor runs here, and transfer tells the base
		/// whether it takes over javaReference or must leave it to the caller.
		/// </summary>
		protected TelrivoButtonAdapter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonAdapter']/constructor[@name='TelrivoButtonAdapter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelrivoButtonAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, for example
			// when Java created the object first. Creating another one here would leave two Java
			// objects for one managed object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing GetType() gives a subclass an instance of its own Java class rather than
			// io/telrivo/poiclib/TelrivoButtonAdapter, so Java can reach its overrides.
			global::Java.Interop.JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The local reference from StartCreateInstance is handed over to this object. It has
			// to be set before FinishCreateInstance, which finds the instance through this.
			SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation by running the Java ()V constructor on the object just allocated,
			// using the handle set on the previous line.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the delegate that Java's onBootCounterUpdated is bound to. It stays null until the
		/// getter below first runs, and after that the same delegate is reused.
		/// </summary>
		static Delegate? cb_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate only on the first call. JNINativeWrapper.CreateDelegate wraps the n_
		/// method in the runtime's exception handling for calls that come in from Java.
		/// </summary>
		static Delegate GetOnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_IIHandler ()
		{
			if (cb_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II is null)
				cb_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II);
			return cb_onBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II;
		}

		/// <summary>
		/// Entry point that Java calls for onBootCounterUpdated. jnienv is the JNI environment and
		/// native__this is the Java adapter. DoNotTransfer is used because both references belong
		/// to the Java caller and are only borrowed for this call.
		/// </summary>
		static void n_OnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_II (IntPtr jnienv, IntPtr native__this, IntPtr native_button, int oldValue, int newValue)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// When Java passes a null button, GetObject returns null. The ! only silences the
			// nullable warning, so an override can still receive null.
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch sends the call to a C# override if the peer's runtime type defines
			// one.
			__this.OnBootCounterUpdated (button!, oldValue, newValue);
		}
#pragma warning restore 0169

		/// <summary>
		/// The name, JNI signature and connector must match the Java method and the getter below
		/// exactly. The getter is found only by this string, so renaming
		/// GetOnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_IIHandler without changing
		/// it here leaves the Java callback unbound.
		/// </summary>
		[Register ("onBootCounterUpdated", "(Lio/telrivo/poiclib/TelrivoButton;II)V", "GetOnBootCounterUpdated_Lio_telrivo_poiclib_TelrivoButton_IIHandler")]
		public virtual unsafe void OnBootCounterUpdated (global::IO.Telrivo.Poiclib.TelrivoButton button, int oldValue, int newValue)
		{
			// The finally block runs even when the Java call throws, so button is kept alive on
			// every path.
			try {
				// One slot per Java parameter in signature order:
				// (Lio/telrivo/poiclib/TelrivoButton;II) gives object, int, int, so three slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null button is sent as a null Java reference. Otherwise the existing handle of
				// its Java object is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [1] = new JniArgumentValue (oldValue);
				__args [2] = new JniArgumentValue (newValue);
				// JniPeerMembers makes a virtual Java call only when the runtime type is exactly
				// TelrivoButtonAdapter. For a subclass it calls the Java implementation
				// non-virtually. That way a subclass override that calls base is not dispatched
				// back into itself and does not recurse.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onBootCounterUpdated.(Lio/telrivo/poiclib/TelrivoButton;II)V", this, __args);
			} finally {
				// Keeps the managed button, and so the Java object behind the raw handle in
				// __args[0], from being collected before the Java call returns. The raw handle
				// alone does not keep it reachable.
				global::System.GC.KeepAlive (button);
			}
		}

		/// <summary>
		/// Delegate cache for onButtonClickOrHold. The ZIZZ suffix in its name follows the Java
		/// signature, so a callback with another parameter list would get a separate field.
		/// </summary>
		static Delegate? cb_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
#pragma warning disable 0169
		static Delegate GetOnButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler ()
		{
			if (cb_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ is null)
				cb_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZIZZ_V) n_OnButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ);
			return cb_onButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
		}

		/// <summary>
		/// The values arrive in the order set by ZIZZ: wasQueued (boolean), timeDiff (int), isClick
		/// (boolean), isHold (boolean).
		/// </summary>
		static void n_OnButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_button, bool wasQueued, int timeDiff, bool isClick, bool isHold)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnButtonClickOrHold (button!, wasQueued, timeDiff, isClick, isHold);
		}
#pragma warning restore 0169

		[Register ("onButtonClickOrHold", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V", "GetOnButtonClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler")]
		public virtual unsafe void OnButtonClickOrHold (global::IO.Telrivo.Poiclib.TelrivoButton button, bool wasQueued, int timeDiff, bool isClick, bool isHold)
		{
			try {
				// Five slots: the button handle, then wasQueued, timeDiff, isClick and isHold, in
				// the same order as ZIZZ.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [1] = new JniArgumentValue (wasQueued);
				__args [2] = new JniArgumentValue (timeDiff);
				__args [3] = new JniArgumentValue (isClick);
				__args [4] = new JniArgumentValue (isHold);
				// The lookup key is the Java name and the JNI signature joined by a dot. If either
				// part differs from the Java method, the method cannot be resolved when the call
				// is made.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onButtonClickOrHold.(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		static Delegate? cb_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
#pragma warning disable 0169
		static Delegate GetOnButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler ()
		{
			if (cb_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ is null)
				cb_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZIZZ_V) n_OnButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ);
			return cb_onButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
		}

		/// <summary>
		/// Parameters keep Java's order. isSingleClick and isDoubleClick are both bool, so swapping
		/// them here or in the virtual method would still compile and would silently exchange the
		/// two flags.
		/// </summary>
		static void n_OnButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnButtonSingleOrDoubleClick (button!, wasQueued, timeDiff, isSingleClick, isDoubleClick);
		}
#pragma warning restore 0169

		[Register ("onButtonSingleOrDoubleClick", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V", "GetOnButtonSingleOrDoubleClick_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler")]
		public virtual unsafe void OnButtonSingleOrDoubleClick (global::IO.Telrivo.Poiclib.TelrivoButton button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [1] = new JniArgumentValue (wasQueued);
				__args [2] = new JniArgumentValue (timeDiff);
				__args [3] = new JniArgumentValue (isSingleClick);
				__args [4] = new JniArgumentValue (isDoubleClick);
				// Goes through the same non-virtual rule described for OnBootCounterUpdated, so a
				// subclass override can call base without recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onButtonSingleOrDoubleClick.(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		static Delegate? cb_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ;
#pragma warning disable 0169
		static Delegate GetOnButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZHandler ()
		{
			// ZIZZZ adds a fifth value, isHold, after the two click flags, so this callback needs
			// _JniMarshal_PPLZIZZZ_V instead of the ZIZZ delegate type.
			if (cb_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ is null)
				cb_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZIZZZ_V) n_OnButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ);
			return cb_onButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ;
		}

		/// <summary>
		/// The six values after the adapter handle follow
		/// (Lio/telrivo/poiclib/TelrivoButton;ZIZZZ)V one for one.
		/// </summary>
		static void n_OnButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick, bool isHold)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnButtonSingleOrDoubleClickOrHold (button!, wasQueued, timeDiff, isSingleClick, isDoubleClick, isHold);
		}
#pragma warning restore 0169

		[Register ("onButtonSingleOrDoubleClickOrHold", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZZ)V", "GetOnButtonSingleOrDoubleClickOrHold_Lio_telrivo_poiclib_TelrivoButton_ZIZZZHandler")]
		public virtual unsafe void OnButtonSingleOrDoubleClickOrHold (global::IO.Telrivo.Poiclib.TelrivoButton button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick, bool isHold)
		{
			try {
				// Six slots: button, wasQueued, timeDiff, isSingleClick, isDoubleClick and isHold.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [1] = new JniArgumentValue (wasQueued);
				__args [2] = new JniArgumentValue (timeDiff);
				__args [3] = new JniArgumentValue (isSingleClick);
				__args [4] = new JniArgumentValue (isDoubleClick);
				__args [5] = new JniArgumentValue (isHold);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onButtonSingleOrDoubleClickOrHold.(Lio/telrivo/poiclib/TelrivoButton;ZIZZZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		static Delegate? cb_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
#pragma warning disable 0169
		static Delegate GetOnButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler ()
		{
			if (cb_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ is null)
				cb_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZIZZ_V) n_OnButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ);
			return cb_onButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ;
		}

		/// <summary>
		/// isUp and isDown arrive as two separate Java booleans and are passed on unchanged.
		/// Nothing here requires exactly one of them to be true.
		/// </summary>
		static void n_OnButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_button, bool wasQueued, int timeDiff, bool isUp, bool isDown)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnButtonUpOrDown (button!, wasQueued, timeDiff, isUp, isDown);
		}
#pragma warning restore 0169

		[Register ("onButtonUpOrDown", "(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V", "GetOnButtonUpOrDown_Lio_telrivo_poiclib_TelrivoButton_ZIZZHandler")]
		public virtual unsafe void OnButtonUpOrDown (global::IO.Telrivo.Poiclib.TelrivoButton button, bool wasQueued, int timeDiff, bool isUp, bool isDown)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [1] = new JniArgumentValue (wasQueued);
				__args [2] = new JniArgumentValue (timeDiff);
				__args [3] = new JniArgumentValue (isUp);
				__args [4] = new JniArgumentValue (isDown);
				// Also calls the Java implementation non-virtually when this is a subclass
				// instance.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onButtonUpOrDown.(Lio/telrivo/poiclib/TelrivoButton;ZIZZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		static Delegate? cb_onConnect_Lio_telrivo_poiclib_TelrivoButton_;
#pragma warning disable 0169
		static Delegate GetOnConnect_Lio_telrivo_poiclib_TelrivoButton_Handler ()
		{
			// The button is the only Java argument, so _JniMarshal_PPL_V carries no value
			// parameters after it. The same delegate type serves onReady.
			if (cb_onConnect_Lio_telrivo_poiclib_TelrivoButton_ is null)
				cb_onConnect_Lio_telrivo_poiclib_TelrivoButton_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnect_Lio_telrivo_poiclib_TelrivoButton_);
			return cb_onConnect_Lio_telrivo_poiclib_TelrivoButton_;
		}

		static void n_OnConnect_Lio_telrivo_poiclib_TelrivoButton_ (IntPtr jnienv, IntPtr native__this, IntPtr native_button)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnConnect (button!);
		}
#pragma warning restore 0169

		[Register ("onConnect", "(Lio/telrivo/poiclib/TelrivoButton;)V", "GetOnConnect_Lio_telrivo_poiclib_TelrivoButton_Handler")]
		public virtual unsafe void OnConnect (global::IO.Telrivo.Poiclib.TelrivoButton button)
		{
			try {
				// One slot, for the button handle only.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onConnect.(Lio/telrivo/poiclib/TelrivoButton;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		static Delegate? cb_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I;
#pragma warning disable 0169
		static Delegate GetOnConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_IHandler ()
		{
			if (cb_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I is null)
				cb_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I);
			return cb_onConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I;
		}

		/// <summary>
		/// status is passed to OnConnectionFailed as the raw int received from Java.
		/// </summary>
		static void n_OnConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_I (IntPtr jnienv, IntPtr native__this, IntPtr native_button, int status)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnConnectionFailed (button!, status);
		}
#pragma warning restore 0169

		[Register ("onConnectionFailed", "(Lio/telrivo/poiclib/TelrivoButton;I)V", "GetOnConnectionFailed_Lio_telrivo_poiclib_TelrivoButton_IHandler")]
		public virtual unsafe void OnConnectionFailed (global::IO.Telrivo.Poiclib.TelrivoButton button, int status)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [1] = new JniArgumentValue (status);
				// The signature (Lio/telrivo/poiclib/TelrivoButton;I)V matches the two slots
				// filled above.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onConnectionFailed.(Lio/telrivo/poiclib/TelrivoButton;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		static Delegate? cb_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ;
#pragma warning disable 0169
		static Delegate GetOnDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZHandler ()
		{
			if (cb_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ is null)
				cb_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZ_V) n_OnDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ);
			return cb_onDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ;
		}

		/// <summary>
		/// telrivoError and willReconnect are forwarded unchanged, in signature order.
		/// </summary>
		static void n_OnDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_button, int telrivoError, bool willReconnect)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnDisconnect (button!, telrivoError, willReconnect);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java signature IZ fixes telrivoError before willReconnect, both here and in the n_
		/// method.
		/// </summary>
		[Register ("onDisconnect", "(Lio/telrivo/poiclib/TelrivoButton;IZ)V", "GetOnDisconnect_Lio_telrivo_poiclib_TelrivoButton_IZHandler")]
		public virtual unsafe void OnDisconnect (global::IO.Telrivo.Poiclib.TelrivoButton button, int telrivoError, bool willReconnect)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [1] = new JniArgumentValue (telrivoError);
				// The bool in the last slot corresponds to Z, the last letter of the signature.
				__args [2] = new JniArgumentValue (willReconnect);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onDisconnect.(Lio/telrivo/poiclib/TelrivoButton;IZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		static Delegate? cb_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I;
#pragma warning disable 0169
		static Delegate GetOnGotRevision_Lio_telrivo_poiclib_TelrivoButton_IHandler ()
		{
			if (cb_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I is null)
				cb_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnGotRevision_Lio_telrivo_poiclib_TelrivoButton_I);
			return cb_onGotRevision_Lio_telrivo_poiclib_TelrivoButton_I;
		}

		static void n_OnGotRevision_Lio_telrivo_poiclib_TelrivoButton_I (IntPtr jnienv, IntPtr native__this, IntPtr native_button, int revision)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// revision is forwarded as the raw int received from Java.
			__this.OnGotRevision (button!, revision);
		}
#pragma warning restore 0169

		[Register ("onGotRevision", "(Lio/telrivo/poiclib/TelrivoButton;I)V", "GetOnGotRevision_Lio_telrivo_poiclib_TelrivoButton_IHandler")]
		public virtual unsafe void OnGotRevision (global::IO.Telrivo.Poiclib.TelrivoButton button, int revision)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [1] = new JniArgumentValue (revision);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onGotRevision.(Lio/telrivo/poiclib/TelrivoButton;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		static Delegate? cb_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II;
#pragma warning disable 0169
		static Delegate GetOnReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_IIHandler ()
		{
			if (cb_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II is null)
				cb_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II);
			return cb_onReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II;
		}

		/// <summary>
		/// rssi comes before status, as in II. Both are ints, so swapping them would compile and go
		/// unnoticed.
		/// </summary>
		static void n_OnReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_II (IntPtr jnienv, IntPtr native__this, IntPtr native_button, int rssi, int status)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnReadRemoteRssi (button!, rssi, status);
		}
#pragma warning restore 0169

		[Register ("onReadRemoteRssi", "(Lio/telrivo/poiclib/TelrivoButton;II)V", "GetOnReadRemoteRssi_Lio_telrivo_poiclib_TelrivoButton_IIHandler")]
		public virtual unsafe void OnReadRemoteRssi (global::IO.Telrivo.Poiclib.TelrivoButton button, int rssi, int status)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [1] = new JniArgumentValue (rssi);
				__args [2] = new JniArgumentValue (status);
				// The order of slots 1 and 2 must stay rssi, then status, to match the Java
				// parameters.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onReadRemoteRssi.(Lio/telrivo/poiclib/TelrivoButton;II)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		static Delegate? cb_onReady_Lio_telrivo_poiclib_TelrivoButton_;
#pragma warning disable 0169
		static Delegate GetOnReady_Lio_telrivo_poiclib_TelrivoButton_Handler ()
		{
			if (cb_onReady_Lio_telrivo_poiclib_TelrivoButton_ is null)
				cb_onReady_Lio_telrivo_poiclib_TelrivoButton_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReady_Lio_telrivo_poiclib_TelrivoButton_);
			return cb_onReady_Lio_telrivo_poiclib_TelrivoButton_;
		}

		static void n_OnReady_Lio_telrivo_poiclib_TelrivoButton_ (IntPtr jnienv, IntPtr native__this, IntPtr native_button)
		{
			global::IO.Telrivo.Poiclib.TelrivoButtonAdapter __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButtonAdapter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Telrivo.Poiclib.TelrivoButton? button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Passes only the button, which can be null if Java sent a null reference.
			__this.OnReady (button!);
		}
#pragma warning restore 0169

		[Register ("onReady", "(Lio/telrivo/poiclib/TelrivoButton;)V", "GetOnReady_Lio_telrivo_poiclib_TelrivoButton_Handler")]
		public virtual unsafe void OnReady (global::IO.Telrivo.Poiclib.TelrivoButton button)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				// As with the other callbacks, Java's implementation is reached non-virtually when
				// the peer is a subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onReady.(Lio/telrivo/poiclib/TelrivoButton;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (button);
			}
		}

		/// <summary>
		/// Initialized once when the type is first used. The class name must equal the one in the
		/// class's Register attribute, because every constructor, callback and property above
		/// resolves its JNI class and method IDs through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/telrivo/poiclib/TelrivoButtonAdapter", typeof (TelrivoButtonAdapter));
	}
}
