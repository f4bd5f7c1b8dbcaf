/*
 * Lets managed code create and call the Java class com/drateza/scanner/DratezaProximityEngine
 * through JNI, in both directions. A managed call to OnGetData turns the list and the exception
 * into JNI arguments and invokes the Java onGetData method. A call arriving from Java goes the
 * other way: the delegate from GetOnGetData_Ljava_util_List_Ljava_lang_Exception_Handler wraps the
 * incoming handles as managed objects and calls OnGetData, so a managed override receives it.
 * Every Java lookup goes through the one static _members table, and the public constructor takes
 * an Android Context.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Drateza.Scanner {
	/// <summary>
	/// Maps this type onto the existing Java class com/drateza/scanner/DratezaProximityEngine, so
	/// no separate Java wrapper class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/drateza/scanner/DratezaProximityEngine", DoNotGenerateAcw=true)]
	public class DratezaProximityEngine : global::Java.Lang.Object {
		/// <summary>
		/// Holds the delegate for calls coming from Java once it has been built, so later lookups
		/// reuse the same delegate instead of creating a new one.
		/// </summary>
		static Delegate? cb_onGetData_Ljava_util_List_Ljava_lang_Exception_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the third argument of the Register attribute on
		/// OnGetData, so its name and that string must change together.
		/// </summary>
		static Delegate GetOnGetData_Ljava_util_List_Ljava_lang_Exception_Handler ()
		{
			if (cb_onGetData_Ljava_util_List_Ljava_lang_Exception_ == null)
				cb_onGetData_Ljava_util_List_Ljava_lang_Exception_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnGetData_Ljava_util_List_Ljava_lang_Exception_));
			return cb_onGetData_Ljava_util_List_Ljava_lang_Exception_;
		}

		static void n_OnGetData_Ljava_util_List_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// All three handles are borrowed (DoNotTransfer): this method only wraps them and
			// releases none of them.
			var __this = global::Java.Lang.Object.GetObject<Com.Drateza.Scanner.DratezaProximityEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java list is exposed as an IList of DratezaScanResult, so a managed override
			// gets the same parameter types that a managed caller passes.
			System.Collections.Generic.IList<Com.Drateza.Scanner.DratezaScanResult>? p0 = global::Android.Runtime.JavaList<Com.Drateza.Scanner.DratezaScanResult>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Java.Lang.Exception> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnGetData (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaProximityEngine'][@abstract='false']/method[@name='onGetData' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.drateza.scanner.DratezaScanResult&gt;'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onGetData", "(Ljava/util/List;Ljava/lang/Exception;)V", "GetOnGetData_Ljava_util_List_Ljava_lang_Exception_Handler")]
		public virtual unsafe void OnGetData (global::System.Collections.Generic.IList<global::Com.Drateza.Scanner.DratezaScanResult>? p0, global::Java.Lang.Exception? p1)
		{
			// The Java method name joined to its JNI signature (a List and an Exception in, void
			// out); _members finds the Java method by this exact string.
			const string __id = "onGetData.(Ljava/util/List;Ljava/lang/Exception;)V";
			// Produces a local JNI reference for the list, which the finally block must release
			// even when the Java call throws.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Drateza.Scanner.DratezaScanResult>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null exception reaches Java as a null reference.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference from ToLocalJniHandle; the KeepAlive calls keep both
				// managed wrappers alive until Java has finished with their handles.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.scanner']/class[@name='DratezaProximityEngine']/constructor[@name='DratezaProximityEngine' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DratezaProximityEngine (global::Android.Content.Context? p0)
			: base ((IntPtr) 0, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this wrapper is already bound to a Java object, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Creation runs in three ordered steps: allocate the Java object, let this wrapper
				// take over its local reference, then run the Java constructor with the Context.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Per-class table of the Java class and its method IDs, shared by every instance and used
		/// by each Java call above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/scanner/DratezaProximityEngine", typeof (DratezaProximityEngine));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used when wrapping a Java object that already exists; transfer decides whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected DratezaProximityEngine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
#pragma warning restore 1591
