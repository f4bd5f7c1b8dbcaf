/*
 * Bridges a Java callback type of the scan wizard into managed code, so managed code can subclass
 * the abstract Callback and override its virtual methods to receive scan events. When Java calls
 * one of those methods on a managed subclass, the runtime gets a delegate from the matching
 * Get…Handler method, and its n_… method turns the JNI handles back into managed objects and calls
 * the virtual override. Calling the base methods from managed code goes the other way: the
 * arguments are packed into a JniArgumentValue array and the Java method is invoked through the
 * shared _members table. CallbackInvoker is the concrete type used to wrap Java-side Callback
 * objects that have no managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib {
	public partial class TelrivoScanWizard {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/interface[@name='TelrivoScanWizard.Callback']"
		[global::Android.Runtime.Register ("io/telrivo/poiclib/TelrivoScanWizard$Callback", DoNotGenerateAcw=true)]
		public abstract class Callback : global::Java.Lang.Object {

			/// <summary>
			/// Binds this class to the Java type by its JNI name, where $ separates the outer class
			/// from the nested one; every handle lookup, constructor and method call below resolves
			/// through this one static instance.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/telrivo/poiclib/TelrivoScanWizard$Callback", typeof (Callback));

			/// <summary>
			/// Raw JNI class handle of the Java type, read from _members, for code that needs the
			/// jclass directly.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the runtime this class's member table, so instance calls on a Callback resolve
			/// against the Java Callback type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Both threshold members report the Java class and managed type recorded in _members,
			/// so the runtime treats Callback as the binding boundary for this Java type.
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

			/// <summary>
			/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
			/// over or leaves alone the JNI reference passed in.
			/// </summary>
			protected Callback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/interface[@name='TelrivoScanWizard.Callback']/constructor[@name='TelrivoScanWizard.Callback' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Callback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle here means a peer is already attached, as when the Java side
				// created the object first and the runtime is building its managed peer, so no
				// second Java instance is made.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// Creates the Java instance through the no-argument constructor signature and
					// passes GetType(), so a managed subclass gets its own Java peer class rather
					// than the base Callback type.
					o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// TransferLocalRef makes this wrapper the owner of the new local reference, so
					// nothing else here may delete it.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction on the handle just set, so it must come after
					// SetHandle.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of onBLEConnected; it is null until the
			/// first handler request and then reused for every later one.
			/// </summary>
			static Delegate? cb_onBLEConnected_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on OnBLEConnected, so the runtime finds it by name
			/// when it registers native methods for a subclass that overrides OnBLEConnected;
			/// renaming it without changing that attribute breaks the lookup.
			/// </summary>
			static Delegate GetOnBLEConnected_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Handler ()
			{
				if (cb_onBLEConnected_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_ == null)
					cb_onBLEConnected_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBLEConnected_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_);
				return cb_onBLEConnected_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_;
			}

			/// <summary>
			/// Runs when Java calls onBLEConnected on an object with a managed peer: it maps the
			/// receiver and wizard handles to wrappers and copies the Java string into a .NET
			/// string, all with DoNotTransfer because the references belong to the JNI call frame,
			/// then dispatches to the virtual override.
			/// </summary>
			static void n_OnBLEConnected_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_wizard, IntPtr native_bdAddr)
			{
				global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard> (native_wizard, JniHandleOwnership.DoNotTransfer)!;
				string bdAddr = Android.Runtime.JNIEnv.GetString (native_bdAddr, JniHandleOwnership.DoNotTransfer)!;
				__this.OnBLEConnected (wizard, bdAddr);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/interface[@name='TelrivoScanWizard.Callback']/method[@name='onBLEConnected' and count(parameter)=2 and parameter[1][@type='io.telrivo.poiclib.TelrivoScanWizard'] and parameter[2][@type='java.lang.String']]"
			[Register ("onBLEConnected", "(Lio/telrivo/poiclib/TelrivoScanWizard;Ljava/lang/String;)V", "GetOnBLEConnected_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Handler")]
			public virtual unsafe void OnBLEConnected (global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard, string? bdAddr)
			{
				// Method key made of the name plus the JNI signature (wizard object, String)
				// returning void; it must match the Java declaration exactly or the method lookup
				// fails.
				const string __id = "onBLEConnected.(Lio/telrivo/poiclib/TelrivoScanWizard;Ljava/lang/String;)V";

				// Creates a Java string local reference for the address; the finally block
				// releases it, so repeated calls do not fill the JNI local reference table.
				var native_bdAddr = Android.Runtime.JNIEnv.NewString (bdAddr);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null wizard is sent to Java as a null reference (IntPtr.Zero); otherwise
					// its peer handle is used.
					__args [0] = new JniArgumentValue ((wizard == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wizard).Handle);
					__args [1] = new JniArgumentValue (native_bdAddr);
					// Because _members was built with typeof(Callback), this uses virtual dispatch
					// only when the object is exactly that type; for a managed subclass it calls
					// the Java method non-virtually, so base.OnBLEConnected inside an override
					// does not loop back into the override.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bdAddr);
					// Keeps the wizard wrapper reachable until the Java call has returned, so its
					// handle cannot be released by finalization while Java still uses it.
					GC.KeepAlive (wizard);
				}
			}

			/// <summary>
			/// Delegate cache for onCompleted, filled by the getter below on its first call.
			/// </summary>
			static Delegate? cb_onCompleted_Lio_telrivo_poiclib_TelrivoScanWizard_Lio_telrivo_poiclib_TelrivoButton_;
#pragma warning disable 0169
			static Delegate GetOnCompleted_Lio_telrivo_poiclib_TelrivoScanWizard_Lio_telrivo_poiclib_TelrivoButton_Handler ()
			{
				// The cast target _JniMarshal_PPLL_V spells out the native shape: two pointers
				// (JNIEnv and receiver), two object references (wizard and button), and a void
				// return.
				if (cb_onCompleted_Lio_telrivo_poiclib_TelrivoScanWizard_Lio_telrivo_poiclib_TelrivoButton_ == null)
					cb_onCompleted_Lio_telrivo_poiclib_TelrivoScanWizard_Lio_telrivo_poiclib_TelrivoButton_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnCompleted_Lio_telrivo_poiclib_TelrivoScanWizard_Lio_telrivo_poiclib_TelrivoButton_);
				return cb_onCompleted_Lio_telrivo_poiclib_TelrivoScanWizard_Lio_telrivo_poiclib_TelrivoButton_;
			}

			/// <summary>
			/// Same path as the onBLEConnected handler, but both arguments are objects, so there is
			/// no string copy and nothing to release afterwards.
			/// </summary>
			static void n_OnCompleted_Lio_telrivo_poiclib_TelrivoScanWizard_Lio_telrivo_poiclib_TelrivoButton_ (IntPtr jnienv, IntPtr native__this, IntPtr native_wizard, IntPtr native_button)
			{
				global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard> (native_wizard, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Telrivo.Poiclib.TelrivoButton button = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoButton> (native_button, JniHandleOwnership.DoNotTransfer)!;
				__this.OnCompleted (wizard, button);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/interface[@name='TelrivoScanWizard.Callback']/method[@name='onCompleted' and count(parameter)=2 and parameter[1][@type='io.telrivo.poiclib.TelrivoScanWizard'] and parameter[2][@type='io.telrivo.poiclib.TelrivoButton']]"
			[Register ("onCompleted", "(Lio/telrivo/poiclib/TelrivoScanWizard;Lio/telrivo/poiclib/TelrivoButton;)V", "GetOnCompleted_Lio_telrivo_poiclib_TelrivoScanWizard_Lio_telrivo_poiclib_TelrivoButton_Handler")]
			public virtual unsafe void OnCompleted (global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard, global::IO.Telrivo.Poiclib.TelrivoButton button)
			{
				const string __id = "onCompleted.(Lio/telrivo/poiclib/TelrivoScanWizard;Lio/telrivo/poiclib/TelrivoButton;)V";

				// No local references are created here, so the finally block only keeps both
				// wrappers alive; a null wizard or button becomes a Java null.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((wizard == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wizard).Handle);
					__args [1] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (wizard);
					GC.KeepAlive (button);
				}
			}

			static Delegate? cb_onDiscovered_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_IZI;
#pragma warning disable 0169
			static Delegate GetOnDiscovered_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_IZIHandler ()
			{
				// _JniMarshal_PPLLIZI_V follows the signature (…;Ljava/lang/String;IZI)V: pointer,
				// pointer, wizard reference, string reference, int rssi, boolean isPrivateMode,
				// int revision, void return; changing a parameter on one side means changing both.
				if (cb_onDiscovered_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_IZI == null)
					cb_onDiscovered_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_IZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIZI_V) n_OnDiscovered_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_IZI);
				return cb_onDiscovered_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_IZI;
			}

			/// <summary>
			/// Primitive arguments arrive by value and are forwarded unchanged; only the wizard and
			/// the address need conversion.
			/// </summary>
			static void n_OnDiscovered_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_IZI (IntPtr jnienv, IntPtr native__this, IntPtr native_wizard, IntPtr native_bdAddr, int rssi, bool isPrivateMode, int revision)
			{
				global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard> (native_wizard, JniHandleOwnership.DoNotTransfer)!;
				string bdAddr = Android.Runtime.JNIEnv.GetString (native_bdAddr, JniHandleOwnership.DoNotTransfer)!;
				__this.OnDiscovered (wizard, bdAddr, rssi, isPrivateMode, revision);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/interface[@name='TelrivoScanWizard.Callback']/method[@name='onDiscovered' and count(parameter)=5 and parameter[1][@type='io.telrivo.poiclib.TelrivoScanWizard'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='int']]"
			[Register ("onDiscovered", "(Lio/telrivo/poiclib/TelrivoScanWizard;Ljava/lang/String;IZI)V", "GetOnDiscovered_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_IZIHandler")]
			public virtual unsafe void OnDiscovered (global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard, string? bdAddr, int rssi, bool isPrivateMode, int revision)
			{
				const string __id = "onDiscovered.(Lio/telrivo/poiclib/TelrivoScanWizard;Ljava/lang/String;IZI)V";

				var native_bdAddr = Android.Runtime.JNIEnv.NewString (bdAddr);
				try {
					// Five slots in Java parameter order (wizard, address, rssi, isPrivateMode,
					// revision); the index order must match the signature in __id.
					JniArgumentValue* __args = stackalloc JniArgumentValue [5];
					__args [0] = new JniArgumentValue ((wizard == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wizard).Handle);
					__args [1] = new JniArgumentValue (native_bdAddr);
					__args [2] = new JniArgumentValue (rssi);
					__args [3] = new JniArgumentValue (isPrivateMode);
					__args [4] = new JniArgumentValue (revision);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Only bdAddr created a local reference in this method, so it is the only one
					// deleted; the primitives need no cleanup.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bdAddr);
					GC.KeepAlive (wizard);
				}
			}

			static Delegate? cb_onFailed_Lio_telrivo_poiclib_TelrivoScanWizard_I;
#pragma warning disable 0169
			static Delegate GetOnFailed_Lio_telrivo_poiclib_TelrivoScanWizard_IHandler ()
			{
				if (cb_onFailed_Lio_telrivo_poiclib_TelrivoScanWizard_I == null)
					cb_onFailed_Lio_telrivo_poiclib_TelrivoScanWizard_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnFailed_Lio_telrivo_poiclib_TelrivoScanWizard_I);
				return cb_onFailed_Lio_telrivo_poiclib_TelrivoScanWizard_I;
			}

			/// <summary>
			/// The error code int reaches the override as is, with no range check: the values named
			/// in ErrorCode run from 0 to 9, but any int that Java sends is forwarded.
			/// </summary>
			static void n_OnFailed_Lio_telrivo_poiclib_TelrivoScanWizard_I (IntPtr jnienv, IntPtr native__this, IntPtr native_wizard, int telrivoScanWizardErrorCode)
			{
				global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard> (native_wizard, JniHandleOwnership.DoNotTransfer)!;
				__this.OnFailed (wizard, telrivoScanWizardErrorCode);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/interface[@name='TelrivoScanWizard.Callback']/method[@name='onFailed' and count(parameter)=2 and parameter[1][@type='io.telrivo.poiclib.TelrivoScanWizard'] and parameter[2][@type='int']]"
			[Register ("onFailed", "(Lio/telrivo/poiclib/TelrivoScanWizard;I)V", "GetOnFailed_Lio_telrivo_poiclib_TelrivoScanWizard_IHandler")]
			public virtual unsafe void OnFailed (global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard, int telrivoScanWizardErrorCode)
			{
				const string __id = "onFailed.(Lio/telrivo/poiclib/TelrivoScanWizard;I)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((wizard == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wizard).Handle);
					// The error code is passed by value; a managed caller can use the ErrorCode
					// constants, for example ErrorCode.BluetoothOff sends 1.
					__args [1] = new JniArgumentValue (telrivoScanWizardErrorCode);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (wizard);
				}
			}

			static Delegate? cb_shouldIgnoreOrAcceptButton_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Ljava_lang_Runnable_;
#pragma warning disable 0169
			static Delegate GetShouldIgnoreOrAcceptButton_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Ljava_lang_Runnable_Handler ()
			{
				if (cb_shouldIgnoreOrAcceptButton_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Ljava_lang_Runnable_ == null)
					cb_shouldIgnoreOrAcceptButton_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_ShouldIgnoreOrAcceptButton_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Ljava_lang_Runnable_);
				return cb_shouldIgnoreOrAcceptButton_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Ljava_lang_Runnable_;
			}

			static void n_ShouldIgnoreOrAcceptButton_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_wizard, IntPtr native_bdAddr, IntPtr native_acceptCallback)
			{
				global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback __this = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard = global::Java.Lang.Object.GetObject<global::IO.Telrivo.Poiclib.TelrivoScanWizard> (native_wizard, JniHandleOwnership.DoNotTransfer)!;
				string bdAddr = Android.Runtime.JNIEnv.GetString (native_bdAddr, JniHandleOwnership.DoNotTransfer)!;
				// The Java Runnable handle is resolved as an IRunnable wrapper, and the override
				// receives that wrapper.
				global::Java.Lang.IRunnable acceptCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_acceptCallback, JniHandleOwnership.DoNotTransfer)!;
				__this.ShouldIgnoreOrAcceptButton (wizard, bdAddr, acceptCallback);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoScanWizard']/interface[@name='TelrivoScanWizard.Callback']/method[@name='shouldIgnoreOrAcceptButton' and count(parameter)=3 and parameter[1][@type='io.telrivo.poiclib.TelrivoScanWizard'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Runnable']]"
			[Register ("shouldIgnoreOrAcceptButton", "(Lio/telrivo/poiclib/TelrivoScanWizard;Ljava/lang/String;Ljava/lang/Runnable;)V", "GetShouldIgnoreOrAcceptButton_Lio_telrivo_poiclib_TelrivoScanWizard_Ljava_lang_String_Ljava_lang_Runnable_Handler")]
			public virtual unsafe void ShouldIgnoreOrAcceptButton (global::IO.Telrivo.Poiclib.TelrivoScanWizard wizard, string? bdAddr, global::Java.Lang.IRunnable acceptCallback)
			{
				const string __id = "shouldIgnoreOrAcceptButton.(Lio/telrivo/poiclib/TelrivoScanWizard;Ljava/lang/String;Ljava/lang/Runnable;)V";

				var native_bdAddr = Android.Runtime.JNIEnv.NewString (bdAddr);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((wizard == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wizard).Handle);
					__args [1] = new JniArgumentValue (native_bdAddr);
					// The Runnable is cast to Java.Lang.Object to read its handle, so a managed
					// IRunnable passed here must derive from Java.Lang.Object or the cast throws
					// InvalidCastException.
					__args [2] = new JniArgumentValue ((acceptCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) acceptCallback).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the address string's local reference and keeps wizard and
					// acceptCallback alive until Java returns, matching the other outgoing calls.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bdAddr);
					GC.KeepAlive (wizard);
					GC.KeepAlive (acceptCallback);
				}
			}

		}

		/// <summary>
		/// Concrete subclass that the runtime uses to wrap a Java Callback object with no managed
		/// peer, because the abstract Callback cannot be instantiated; it overrides none of the
		/// callback methods, so calls on it go to the Java implementation.
		/// </summary>
		[global::Android.Runtime.Register ("io/telrivo/poiclib/TelrivoScanWizard$Callback", DoNotGenerateAcw=true)]
		internal class CallbackInvoker : Callback {
			public CallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Has its own member table keyed to typeof(CallbackInvoker), so an invoker is exactly
			/// its declaring type and the inherited methods use virtual dispatch, reaching whatever
			/// class the Java object really is.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/telrivo/poiclib/TelrivoScanWizard$Callback", typeof (CallbackInvoker));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports CallbackInvoker rather than Callback; ThresholdClass is not overridden, so
			/// the inherited handle still names the same Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}
	}
}
