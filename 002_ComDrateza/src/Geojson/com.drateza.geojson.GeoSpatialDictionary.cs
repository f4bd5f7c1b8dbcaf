/*
 * Exposes a Java spatial container to .NET, with each managed member forwarding to the Java method
 * of the same name through _members and converting arguments and results across JNI. The
 * constructors create the Java object only when the peer has no handle yet. Each overridable Java
 * method is paired with a cached static delegate and an n_ callback, so a call made from Java into
 * a managed subclass reaches the C# override. Values of the Java type parameter T cross as untyped
 * Java.Lang.Object. List results come back as a non-generic IList built by JavaList from the
 * returned Java reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Geojson {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialDictionary']"
	[global::Android.Runtime.Register ("com/drateza/geojson/GeoSpatialDictionary", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[] { "T" })]
	public class GeoSpatialDictionary : global::Java.Lang.Object {

		// Raw JNI class reference for com/drateza/geojson/GeoSpatialDictionary, resolved through
		// _members.
		internal static IntPtr class_ref {
			// Reads the JNI class handle held by _members, so the class lookup happens once for
			// every caller.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required by contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Every instance call in this class, including StartCreateInstance and the virtual
			// invokes, resolves its method IDs through this same _members instance.
			get { return _members; }
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required by contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The runtime compares against this class handle to decide whether a call on a
			// subclass instance must go through virtual dispatch.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "required by contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with the Java class; a peer whose GetType() differs is
			// treated as a managed subclass.
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java reference instead of creating a new Java object; transfer states
		// whether this peer takes ownership of that reference or leaves it to the caller.
		protected GeoSpatialDictionary (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialDictionary']/constructor[@name='GeoSpatialDictionary' and count(parameter)=1 and parameter[1][@type='com.drateza.geojson.GeoAABB']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/drateza/geojson/GeoAABB;)V", "")]
		public unsafe GeoSpatialDictionary (global::Com.Drateza.Geojson.GeoAABB p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and the runtime is now building the managed peer, so creating a second
			// one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot for the single argument; a null p0 is sent as IntPtr.Zero, which
				// Java receives as null.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passing this.GetType() lets a managed subclass get its own Java counterpart
				// class instead of the base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/geojson/GeoAABB;)V", this.GetType (), __args);
				// The handle must be attached before FinishCreateInstance runs the Java
				// constructor, so any call the constructor makes back into managed code finds this
				// peer; TransferLocalRef makes the peer own and release the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/geojson/GeoAABB;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the Java constructor has returned, so its handle in
				// __args cannot be released by collection partway through the call.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialDictionary']/constructor[@name='GeoSpatialDictionary' and count(parameter)=3 and parameter[1][@type='com.drateza.geojson.GeoAABB'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/drateza/geojson/GeoAABB;II)V", "")]
		public unsafe GeoSpatialDictionary (global::Com.Drateza.Geojson.GeoAABB p0, int p1, int p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the one-argument constructor: an already attached handle means the
			// Java side exists.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Three slots: the GeoAABB reference and the two ints, which are copied by value.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// Same start, attach and finish order as the one-argument constructor, under the
				// (GeoAABB, int, int) signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/geojson/GeoAABB;II)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/geojson/GeoAABB;II)V", this, __args);
			} finally {
				// Only p0 needs keeping alive; p1 and p2 are plain ints with no Java reference
				// behind them.
				GC.KeepAlive (p0);
			}
		}

		// Cached delegate for Java calls into getAll; it stays null until the connector below is
		// first asked for it.
		static Delegate? cb_getAll;
#pragma warning disable 0169
		// Named as the connector in the Register attribute on All, which is how the runtime finds
		// it when binding a managed override.
		static Delegate GetGetAllHandler ()
		{
			if (cb_getAll is null)
				cb_getAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAll);
			return cb_getAll;
		}

		// Entry point for Java calling getAll on a managed subclass: it finds the managed peer
		// without taking ownership of the incoming reference.
		static IntPtr n_GetAll (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialDictionary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual All, so an override's result is what Java receives, and turns the
			// IList into a new local reference for Java to own.
			return JavaList.ToLocalJniHandle (__this.All);
		}
#pragma warning restore 0169

		// Cached delegate for Java calls into getBounds, created on first use.
		static Delegate? cb_getBounds;
#pragma warning disable 0169
		static Delegate GetGetBoundsHandler ()
		{
			if (cb_getBounds is null)
				cb_getBounds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBounds);
			return cb_getBounds;
		}

		// Java-to-managed entry for getBounds; it resolves the peer and returns the possibly
		// overridden Bounds as a fresh local reference.
		static IntPtr n_GetBounds (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialDictionary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Bounds);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialDictionary']/method[@name='getAll' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.IList All {
			// Links the getter to the Java getter name, its signature and the GetGetAllHandler
			// connector used for overrides.
			[Register ("getAll", "()Ljava/util/ArrayList;", "GetGetAllHandler")]
			get {
				// The method is looked up by name plus JNI signature, and the signature declares
				// the return type as java.util.ArrayList.
				const string __id = "getAll.()Ljava/util/ArrayList;";
				// Virtual invocation, so a Java subclass's getAll runs if the object is one.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, (global::Java.Lang.Object) this, null);
				// The JavaList wrapper takes over the returned local reference, so the caller gets
				// an IList backed by the Java list.
				return JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialDictionary']/method[@name='getBounds' and count(parameter)=0]"
		public virtual unsafe global::Com.Drateza.Geojson.GeoAABB Bounds {
			// Registers the Java getter and the connector that supplies the callback for managed
			// overrides.
			[Register ("getBounds", "()Lcom/drateza/geojson/GeoAABB;", "GetGetBoundsHandler")]
			get {
				const string __id = "getBounds.()Lcom/drateza/geojson/GeoAABB;";
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, (global::Java.Lang.Object) this, null);
				// Resolves or creates the managed GeoAABB peer for the returned reference and
				// takes ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoAABB> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Cached delegate for Java calls into add, created on first use.
		static Delegate? cb_add_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D;
#pragma warning disable 0169
		static Delegate GetAdd_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_DHandler ()
		{
			if (cb_add_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D is null)
				cb_add_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLD_V) n_Add_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D);
			return cb_add_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D;
		}

		// Java-to-managed entry for add: both object arguments are resolved to managed peers
		// without taking ownership, and the double passes straight through.
		static void n_Add_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialDictionary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is resolved as plain Java.Lang.Object because T reaches JNI as java.lang.Object
			// in the descriptor.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual Add, so a C# override receives Java's call.
			__this.Add (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialDictionary']/method[@name='add' and count(parameter)=3 and parameter[1][@type='T'] and parameter[2][@type='com.drateza.geojson.GeoShape'] and parameter[3][@type='double']]"
		[Register ("add", "(Ljava/lang/Object;Lcom/drateza/geojson/GeoShape;D)V", "GetAdd_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_DHandler")]
		public virtual unsafe void Add (global::Java.Lang.Object p0, global::Com.Drateza.Geojson.GeoShape p1, double p2)
		{
			// Method ID key: add with (Object, GeoShape, double) and no return value.
			const string __id = "add.(Ljava/lang/Object;Lcom/drateza/geojson/GeoShape;D)V";
			// Makes a separate local reference for p0; it must be deleted in the finally block or
			// each call leaves one local reference behind.
			var native_p0 = JNIEnv.ToLocalJniHandle ((global::Java.Lang.Object) p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// p1 is passed through its existing handle, so no extra reference is made for it.
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// Virtual invocation, so an override in a Java subclass runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the local reference made for p0, even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				// Both object arguments stay reachable until the Java call returns.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Cached delegate for Java calls into getNearest, created on first use.
		static Delegate? cb_getNearest_Lcom_drateza_geojson_GeoLatLng_D;
#pragma warning disable 0169
		static Delegate GetGetNearest_Lcom_drateza_geojson_GeoLatLng_DHandler ()
		{
			if (cb_getNearest_Lcom_drateza_geojson_GeoLatLng_D is null)
				cb_getNearest_Lcom_drateza_geojson_GeoLatLng_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_GetNearest_Lcom_drateza_geojson_GeoLatLng_D);
			return cb_getNearest_Lcom_drateza_geojson_GeoLatLng_D;
		}

		// Java-to-managed entry for getNearest; it resolves the point and passes the double
		// unchanged to the virtual GetNearest.
		static IntPtr n_GetNearest_Lcom_drateza_geojson_GeoLatLng_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialDictionary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoLatLng> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The override's result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetNearest (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialDictionary']/method[@name='getNearest' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoLatLng'] and parameter[2][@type='double']]"
		[Register ("getNearest", "(Lcom/drateza/geojson/GeoLatLng;D)Ljava/lang/Object;", "GetGetNearest_Lcom_drateza_geojson_GeoLatLng_DHandler")]
		public virtual unsafe global::Java.Lang.Object? GetNearest (global::Com.Drateza.Geojson.GeoLatLng p0, double p1)
		{
			// The signature returns java.lang.Object, which is T on the Java side, so the result
			// is untyped in C# and callers must cast it.
			const string __id = "getNearest.(Lcom/drateza/geojson/GeoLatLng;D)Ljava/lang/Object;";
			try {
				// Two slots: the GeoLatLng handle, or IntPtr.Zero for null, and the double.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Resolves the returned reference to a managed object and takes ownership of the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps p0 alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		// Cached delegate for Java calls into query, created on first use.
		static Delegate? cb_query_Lcom_drateza_geojson_GeoShape_D;
#pragma warning disable 0169
		static Delegate GetQuery_Lcom_drateza_geojson_GeoShape_DHandler ()
		{
			if (cb_query_Lcom_drateza_geojson_GeoShape_D is null)
				cb_query_Lcom_drateza_geojson_GeoShape_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_L) n_Query_Lcom_drateza_geojson_GeoShape_D);
			return cb_query_Lcom_drateza_geojson_GeoShape_D;
		}

		// Java-to-managed entry for query; the IList from the virtual Query goes back to Java as a
		// new local reference through JavaList.
		static IntPtr n_Query_Lcom_drateza_geojson_GeoShape_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialDictionary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JavaList.ToLocalJniHandle (__this.Query (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialDictionary']/method[@name='query' and count(parameter)=2 and parameter[1][@type='com.drateza.geojson.GeoShape'] and parameter[2][@type='double']]"
		[Register ("query", "(Lcom/drateza/geojson/GeoShape;D)Ljava/util/ArrayList;", "GetQuery_Lcom_drateza_geojson_GeoShape_DHandler")]
		public virtual unsafe global::System.Collections.IList? Query (global::Com.Drateza.Geojson.GeoShape p0, double p1)
		{
			// The query signature takes a GeoShape and a double and returns java.util.ArrayList.
			const string __id = "query.(Lcom/drateza/geojson/GeoShape;D)Ljava/util/ArrayList;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				// Virtual invocation, so a Java subclass's query runs if the object is one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// As with All, a JavaList wrapper takes over the returned local reference.
				return JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Cached delegate for Java calls into remove, created on first use.
		static Delegate? cb_remove_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D;
#pragma warning disable 0169
		static Delegate GetRemove_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_DHandler ()
		{
			if (cb_remove_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D is null)
				cb_remove_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLD_V) n_Remove_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D);
			return cb_remove_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D;
		}

		// Java-to-managed entry for remove, with the same argument handling as the add callback.
		static void n_Remove_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoSpatialDictionary> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Drateza.Geojson.GeoShape> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual Remove, so a C# override receives Java's call.
			__this.Remove (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.geojson']/class[@name='GeoSpatialDictionary']/method[@name='remove' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.drateza.geojson.GeoShape'] and parameter[3][@type='double']]"
		[Register ("remove", "(Ljava/lang/Object;Lcom/drateza/geojson/GeoShape;D)V", "GetRemove_Ljava_lang_Object_Lcom_drateza_geojson_GeoShape_DHandler")]
		public virtual unsafe void Remove (global::Java.Lang.Object p0, global::Com.Drateza.Geojson.GeoShape p1, double p2)
		{
			// The parameter is declared as java.lang.Object, while add declares T; both use the
			// same JNI descriptor.
			const string __id = "remove.(Ljava/lang/Object;Lcom/drateza/geojson/GeoShape;D)V";
			// As in Add, p0 gets its own local reference, and the finally block deletes it.
			var native_p0 = JNIEnv.ToLocalJniHandle ((global::Java.Lang.Object) p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// Virtual void invocation with the three packed arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes p0's temporary local reference, then keeps both object arguments alive
				// past the call.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Binds the Java class name to this managed type; class_ref, the constructors and every
		// method lookup in the class go through this single instance.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/geojson/GeoSpatialDictionary", typeof (GeoSpatialDictionary));
	}
}
