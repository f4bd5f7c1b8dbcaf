/*
 * Wraps the Java class com.drateza.maps.DratezaMapZoomLevel so managed code can build one from
 * four ints and read its four int getters ColumnMax, ColumnMin, RowMax and RowMin. Every call goes
 * through the shared static _members table, keyed by the JNI class name. Each getter calls its
 * Java method by a name-and-signature key. For the opposite direction, each getter's Register
 * attribute names a handler method that creates and caches a callback delegate on first use, and
 * Java calls the managed property through it when a managed subclass overrides that property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMapZoomLevel']"
	[global::Android.Runtime.Register ("com/drateza/maps/DratezaMapZoomLevel", DoNotGenerateAcw=true)]
	public partial class DratezaMapZoomLevel : global::Java.Lang.Object {
		/// <summary>
		/// Each cb_ field caches the callback for one getter; it stays null until its
		/// GetGet…Handler method is first asked for it, and is reused after that.
		/// </summary>
		static Delegate? cb_getColumnMax;

		static Delegate? cb_getColumnMin;

		static Delegate? cb_getRowMax;

		static Delegate? cb_getRowMin;

		/// <summary>
		/// Hides the base class_ref and returns the JNI class handle that _members resolved for
		/// com/drateza/maps/DratezaMapZoomLevel.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this class's member table, so base-class calls resolve
		/// methods on this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance: the runtime calls it when a Java DratezaMapZoomLevel
		/// reaches managed code, and transfer says whether this peer takes over the given
		/// reference.
		/// </summary>
		protected DratezaMapZoomLevel (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaMapZoomLevel']/constructor[@name='DratezaMapZoomLevel' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(IIII)V", "")]
		public unsafe DratezaMapZoomLevel (int p0, int p1, int p2, int p3)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists, for example when Java created
			// the object and this managed peer is being activated for it, so no second Java
			// instance is made.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// The four ints go to the Java constructor in the order p0, p1, p2, p3 through a stack
			// buffer. The "(IIII)V" signature must match the count and types in that buffer.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			__args [3] = new global::Java.Interop.JniArgumentValue (p3);
			// For a managed subclass, StartCreateInstance allocates the Java object of GetType()'s
			// class, SetHandle takes ownership of the returned local reference, and
			// FinishCreateInstance then runs the constructor. Because of this order, callbacks
			// made during construction can find this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("(IIII)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIII)V", this, __args);
		}

#pragma warning disable microsoft.design, CA1033 // Interface methods should be callable by child types
		/// <summary>
		/// The Register attribute on the ColumnMax getter refers to this method by name, so
		/// renaming one means renaming the other.
		/// </summary>
		static Delegate GetGetColumnMaxHandler ()
		{
			if (cb_getColumnMax == null)
				cb_getColumnMax = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetColumnMax);
			return cb_getColumnMax;
		}

		/// <summary>
		/// Java calls this with its env and object reference. It finds the managed peer without
		/// taking ownership of that reference and reads the virtual property, so an override's
		/// value is what Java receives.
		/// </summary>
		static int n_GetColumnMax (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMapZoomLevel __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMapZoomLevel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ColumnMax;
		}

		public virtual unsafe int ColumnMax {
			[global::Android.Runtime.Register ("getColumnMax", "()I", "GetGetColumnMaxHandler")]
			get {
				const string __id = "getColumnMax.()I";
				try {
					// The int from Java getColumnMax is returned as is; nothing on the managed
					// side checks its range.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetColumnMinHandler ()
		{
			if (cb_getColumnMin == null)
				cb_getColumnMin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetColumnMin);
			return cb_getColumnMin;
		}

		static int n_GetColumnMin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMapZoomLevel __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMapZoomLevel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ColumnMin;
		}

		/// <summary>
		/// Same route as ColumnMax, for Java getColumnMin; the __id key must match the Register
		/// name and signature.
		/// </summary>
		public virtual unsafe int ColumnMin {
			[global::Android.Runtime.Register ("getColumnMin", "()I", "GetGetColumnMinHandler")]
			get {
				const string __id = "getColumnMin.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetRowMaxHandler ()
		{
			if (cb_getRowMax == null)
				cb_getRowMax = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRowMax);
			return cb_getRowMax;
		}

		static int n_GetRowMax (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMapZoomLevel __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMapZoomLevel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RowMax;
		}

		/// <summary>
		/// Same route as ColumnMax, for Java getRowMax.
		/// </summary>
		public virtual unsafe int RowMax {
			[global::Android.Runtime.Register ("getRowMax", "()I", "GetGetRowMaxHandler")]
			get {
				const string __id = "getRowMax.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetRowMinHandler ()
		{
			if (cb_getRowMin == null)
				cb_getRowMin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRowMin);
			return cb_getRowMin;
		}

		static int n_GetRowMin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaMapZoomLevel __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaMapZoomLevel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RowMin;
		}

		/// <summary>
		/// Same route as ColumnMax, for Java getRowMin.
		/// </summary>
		public virtual unsafe int RowMin {
			[global::Android.Runtime.Register ("getRowMin", "()I", "GetGetRowMinHandler")]
			get {
				const string __id = "getRowMin.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

#pragma warning restore microsoft.design, CA1033 // Interface methods should be callable by child types
		/// <summary>
		/// Every member in this class goes through this table, which looks up methods by the
		/// name-and-signature keys used above. It is declared last, but the static fields before it
		/// have no initializers, so nothing reads it before it is set.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaMapZoomLevel", typeof (DratezaMapZoomLevel));
	}
}
