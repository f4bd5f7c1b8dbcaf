/*
 * Wraps a Java text style rule that is built from an org.json.JSONObject and exposes its read-only
 * text settings: font family and size, bold and italic flags, halo presence, color and width, and
 * two string properties. Each getter makes a virtual JNI call through the static _members table
 * and picks the invoke method by return type: object, float, boolean or int. Strings are converted
 * to managed strings, and object results come back as peer wrappers. Every getter also has a
 * cached delegate and a static n_ callback, so a managed subclass override answers Java callers
 * too.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Maps {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']"
	[global::Android.Runtime.Register ("com/drateza/maps/DratezaTileStyleTextRule", DoNotGenerateAcw=true)]
	public class DratezaTileStyleTextRule : global::Com.Drateza.Maps.DratezaTileStyleRule {

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Supplies this class's table, so members inherited from the base style rule resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Identifies the bound Java class and managed type, so the runtime can tell this exact
		/// type apart from managed subclasses.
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
		/// Used by the runtime to wrap an existing Java reference, with transfer deciding who owns
		/// that reference.
		/// </summary>
		protected DratezaTileStyleTextRule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/constructor[@name='DratezaTileStyleTextRule' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe DratezaTileStyleTextRule (global::Org.Json.JSONObject p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java instance is already bound, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 reaches the Java constructor as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passing the runtime type lets a managed subclass get its own Java counterpart.
				// The reference is bound with SetHandle before FinishCreateInstance, so the peer
				// is registered during construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
			} finally {
					// Keeps the JSON object's peer alive until the JNI call has used its handle.
					GC.KeepAlive (p0);
			}
		}

		static Delegate cb_getFontFamily;
#pragma warning disable 0169
		/// <summary>
		/// Created on first request and kept in cb_getFontFamily; the Register attribute on
		/// FontFamily names this getter for the runtime.
		/// </summary>
		static Delegate GetGetFontFamilyHandler ()
		{
			if (cb_getFontFamily == null)
				cb_getFontFamily = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFontFamily);
			return cb_getFontFamily;
		}

		static IntPtr n_GetFontFamily (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows Java's this, reads FontFamily (possibly an override), and returns it as a
			// new local reference.
			global::Com.Drateza.Maps.DratezaTileStyleTextRule __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyleTextRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.FontFamily);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Drateza.Maps.DratezaFontFamily FontFamily {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/method[@name='getFontFamily' and count(parameter)=0]"
			[Register ("getFontFamily", "()Lcom/drateza/maps/DratezaFontFamily;", "GetGetFontFamilyHandler")]
			get {
				const string __id = "getFontFamily.()Lcom/drateza/maps/DratezaFontFamily;";
			
				// Object-returning virtual call; TransferLocalRef hands the returned reference to
				// the wrapper, and a Java null gives null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaFontFamily> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFontSize;
#pragma warning disable 0169
		static Delegate GetGetFontSizeHandler ()
		{
			if (cb_getFontSize == null)
				cb_getFontSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetFontSize);
			return cb_getFontSize;
		}

		/// <summary>
		/// A primitive float crosses JNI by value, so no handle conversion is needed on the way
		/// back.
		/// </summary>
		static float n_GetFontSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaTileStyleTextRule __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyleTextRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FontSize;
		}
#pragma warning restore 0169

		public virtual unsafe float FontSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/method[@name='getFontSize' and count(parameter)=0]"
			[Register ("getFontSize", "()F", "GetGetFontSizeHandler")]
			get {
				const string __id = "getFontSize.()F";
			
				// InvokeVirtualSingleMethod matches the F in the signature; a float return needs
				// the Single variant, not the object one.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_hasTextHalo;
#pragma warning disable 0169
		/// <summary>
		/// Boolean getters use the _JniMarshal_PP_Z delegate shape: env, this, and a boolean
		/// return.
		/// </summary>
		static Delegate GetHasTextHaloHandler ()
		{
			if (cb_hasTextHalo == null)
				cb_hasTextHalo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasTextHalo);
			return cb_hasTextHalo;
		}

		/// <summary>
		/// Returns the peer's HasTextHalo, which may be a managed override, straight to Java as a
		/// JNI boolean.
		/// </summary>
		static bool n_HasTextHalo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaTileStyleTextRule __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyleTextRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasTextHalo;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasTextHalo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/method[@name='hasTextHalo' and count(parameter)=0]"
			[Register ("hasTextHalo", "()Z", "GetHasTextHaloHandler")]
			get {
				const string __id = "hasTextHalo.()Z";
			
				// The Z in the signature requires the Boolean invoke variant, and the bool comes
				// back directly.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isBold;
#pragma warning disable 0169
		static Delegate GetIsBoldHandler ()
		{
			if (cb_isBold == null)
				cb_isBold = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBold);
			return cb_isBold;
		}

		static bool n_IsBold (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaTileStyleTextRule __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyleTextRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBold;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsBold {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/method[@name='isBold' and count(parameter)=0]"
			[Register ("isBold", "()Z", "GetIsBoldHandler")]
			get {
				const string __id = "isBold.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isItalics;
#pragma warning disable 0169
		static Delegate GetIsItalicsHandler ()
		{
			if (cb_isItalics == null)
				cb_isItalics = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsItalics);
			return cb_isItalics;
		}

		static bool n_IsItalics (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaTileStyleTextRule __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyleTextRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsItalics;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsItalics {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/method[@name='isItalics' and count(parameter)=0]"
			[Register ("isItalics", "()Z", "GetIsItalicsHandler")]
			get {
				const string __id = "isItalics.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getTextHaloColor;
#pragma warning disable 0169
		static Delegate GetGetTextHaloColorHandler ()
		{
			if (cb_getTextHaloColor == null)
				cb_getTextHaloColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextHaloColor);
			return cb_getTextHaloColor;
		}

		/// <summary>
		/// The color goes to Java as the raw int from TextHaloColor, with no conversion.
		/// </summary>
		static int n_GetTextHaloColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaTileStyleTextRule __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyleTextRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TextHaloColor;
		}
#pragma warning restore 0169

		public virtual unsafe int TextHaloColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/method[@name='getTextHaloColor' and count(parameter)=0]"
			[Register ("getTextHaloColor", "()I", "GetGetTextHaloColorHandler")]
			get {
				const string __id = "getTextHaloColor.()I";
			
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getTextHaloWidth;
#pragma warning disable 0169
		static Delegate GetGetTextHaloWidthHandler ()
		{
			if (cb_getTextHaloWidth == null)
				cb_getTextHaloWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetTextHaloWidth);
			return cb_getTextHaloWidth;
		}

		static float n_GetTextHaloWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaTileStyleTextRule __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyleTextRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TextHaloWidth;
		}
#pragma warning restore 0169

		public virtual unsafe float TextHaloWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/method[@name='getTextHaloWidth' and count(parameter)=0]"
			[Register ("getTextHaloWidth", "()F", "GetGetTextHaloWidthHandler")]
			get {
				const string __id = "getTextHaloWidth.()F";
			
				// Halo width is a float read with the Single variant, like FontSize.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getTextProperty;
#pragma warning disable 0169
		static Delegate GetGetTextPropertyHandler ()
		{
			if (cb_getTextProperty == null)
				cb_getTextProperty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextProperty);
			return cb_getTextProperty;
		}

		static IntPtr n_GetTextProperty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaTileStyleTextRule __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyleTextRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString turns the managed string from TextProperty, possibly an override,
			// into a new Java string local reference for the caller.
			return JNIEnv.NewString (__this.TextProperty);
		}
#pragma warning restore 0169

		public virtual unsafe string TextProperty {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/method[@name='getTextProperty' and count(parameter)=0]"
			[Register ("getTextProperty", "()Ljava/lang/String;", "GetGetTextPropertyHandler")]
			get {
				const string __id = "getTextProperty.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// JNIEnv.GetString builds a managed string from the returned Java string and, with
				// TransferLocalRef, releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTranslationKeyProperty;
#pragma warning disable 0169
		/// <summary>
		/// Built once and cached; named in the Register attribute on TranslationKeyProperty.
		/// </summary>
		static Delegate GetGetTranslationKeyPropertyHandler ()
		{
			if (cb_getTranslationKeyProperty == null)
				cb_getTranslationKeyProperty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTranslationKeyProperty);
			return cb_getTranslationKeyProperty;
		}

		static IntPtr n_GetTranslationKeyProperty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Drateza.Maps.DratezaTileStyleTextRule __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Maps.DratezaTileStyleTextRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as for TextProperty: the managed result becomes a new Java string
			// reference.
			return JNIEnv.NewString (__this.TranslationKeyProperty);
		}
#pragma warning restore 0169

		public virtual unsafe string TranslationKeyProperty {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.maps']/class[@name='DratezaTileStyleTextRule']/method[@name='getTranslationKeyProperty' and count(parameter)=0]"
			[Register ("getTranslationKeyProperty", "()Ljava/lang/String;", "GetGetTranslationKeyPropertyHandler")]
			get {
				const string __id = "getTranslationKeyProperty.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converted like TextProperty; a Java null comes back as a null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Table keyed by the Java class name; every getter and the constructor look up their JNI
		/// IDs here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/maps/DratezaTileStyleTextRule", typeof (DratezaTileStyleTextRule));
	}
}
