/*
 * Exposes a set of Java positioning classes to managed code as peer types: ProbabilityMerger
 * extends its bound base positioner, BitmapLoader gives a static instance accessor, BitmapReader
 * is an abstract class with a static getter and setter, and ImageSurface implements the ISurface
 * interface. Every managed-to-Java call goes through a per-type JniPeerMembers table keyed by a
 * JNI name-and-signature string. Java-to-managed calls go the other way: each registered method
 * names a lazily built delegate whose n_ entry point finds the managed peer for the Java object
 * and dispatches to the virtual method. Abstract types and the interface have internal invoker
 * classes that wrap Java objects with no managed subclass and forward each call back into Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com {
	namespace Drateza {
		namespace Positioning {
			namespace Realtime {
				namespace Offline {
					// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning.realtime.offline']/class[@name='ProbabilityMerger']"
					[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/ProbabilityMerger", DoNotGenerateAcw=true)]
					public class ProbabilityMerger : global::Com.Drateza.Positioning.Realtime.Offline.DratezaPositioner {
						/// <summary>
						/// Cached JNI entry-point delegates, built on first request by the matching
						/// Get…Handler method and reused for every later registration; null until
						/// then.
						/// </summary>
						static Delegate? cb_onStart;
						static Delegate? cb_onStop;

						/// <summary>
						/// Member table shared by every ProbabilityMerger peer; its JNI class name
						/// must match the Register attribute above, or method and constructor
						/// lookups resolve against the wrong class.
						/// </summary>
						static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/ProbabilityMerger", typeof (ProbabilityMerger));

						/// <summary>
						/// Hides the base class's class_ref so code using this type gets the
						/// ProbabilityMerger class handle rather than its parent's.
						/// </summary>
						internal new static nint class_ref {
							get {
								return _members.JniPeerType.PeerReference.Handle;
							}
						}

						/// <summary>
						/// Returning this type's own table makes calls from inherited code resolve
						/// against ProbabilityMerger's Java class.
						/// </summary>
						[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080", Justification = "'Object.JniPeerMembers' initializes fields with 'GetFieldsInfo'. Linker recognizes it cannot fully preserve it and produces a warning. This is expected on Desktop JVMs and can be safely ignored on Android.")]
						[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
						[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
						public override global::Java.Interop.JniPeerMembers JniPeerMembers {
							get { return _members; }
						}

						[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
						[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
						protected override global::System.IntPtr ThresholdClass {
							// The binding runtime compares an instance against this class and
							// ThresholdType to choose between a virtual call and a nonvirtual call
							// on the declared Java class.
							get { return _members.JniPeerType.PeerReference.Handle; }
						}

						[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
						[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
						protected override global::System.Type ThresholdType {
							get { return _members.ManagedPeerType; }
						}

						/// <summary>
						/// Used when a Java object that already exists is wrapped; the transfer
						/// value says whether the peer takes over, copies or leaves the incoming
						/// reference.
						/// </summary>
						protected ProbabilityMerger (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

						// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.positioning.realtime.offline']/class[@name='ProbabilityMerger']/constructor[@name='ProbabilityMerger' and count(parameter)=3 and parameter[1][@type='com.drateza.maps.DratezaMap'] and parameter[2][@type='com.drateza.scanner.DratezaBeaconScanner'] and parameter[3][@type='com.drateza.positioning.realtime.offline.database.PositioningDatabase']]"
						[global::Android.Runtime.Register (".ctor", "(Lcom/drateza/maps/DratezaMap;Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/positioning/realtime/offline/database/PositioningDatabase;)V", "")]
						public unsafe ProbabilityMerger (global::Com.Drateza.Maps.DratezaMap? p0, global::Com.Drateza.Scanner.DratezaBeaconScanner? p1, global::Com.Drateza.Positioning.Realtime.Offline.Database.PositioningDatabase? p2) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
						{
							// A nonzero handle means the Java side already created this object and
							// is activating its managed peer, so a second Java instance must not
							// be made.
							if (Handle != IntPtr.Zero)
								return;

							try {
								// The arguments are stackalloc'd because they only need to live
								// for the two JNI calls below; the order must follow the
								// constructor signature string.
								JniArgumentValue* __args = stackalloc JniArgumentValue [3];
								// A null managed argument is sent as a zero handle, which Java
								// receives as null.
								__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
								__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
								__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
								// Passing the runtime type rather than the bound type lets a
								// managed subclass be allocated through its own generated Java
								// class; StartCreateInstance only allocates, and the constructor
								// runs in FinishCreateInstance.
								var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/drateza/maps/DratezaMap;Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/positioning/realtime/offline/database/PositioningDatabase;)V", this.GetType (), __args);
								// The handle has to be set before the Java constructor runs, so
								// any virtual callback the constructor makes into managed code
								// finds this peer; TransferLocalRef hands the local reference over
								// to the peer.
								SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
								_members.InstanceMethods.FinishCreateInstance ("(Lcom/drateza/maps/DratezaMap;Lcom/drateza/scanner/DratezaBeaconScanner;Lcom/drateza/positioning/realtime/offline/database/PositioningDatabase;)V", this, __args);
							} finally {
								// Keeps the managed wrappers reachable until the Java call
								// returns, so a finalizer cannot release their Java handles while
								// the call is still using them.
								GC.KeepAlive (p0);
								GC.KeepAlive (p1);
								GC.KeepAlive (p2);
							}
						}

						/// <summary>
						/// Named in OnStart's Register attribute; the runtime calls it while
						/// registering natives for a managed subclass that overrides OnStart, and
						/// the returned delegate becomes the Java method's native body.
						/// </summary>
						static Delegate GetOnStartHandler ()
						{
							if (cb_onStart == null)
								cb_onStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStart);
							return cb_onStart;
						}

						/// <summary>
						/// JNI entry point for Java's onStart when a managed subclass overrides it;
						/// jnienv and native__this come straight from the JVM.
						/// </summary>
						static void n_OnStart (IntPtr jnienv, IntPtr native__this)
						{
							// DoNotTransfer because the reference belongs to the JNI frame; the
							// peer lookup must not take over or delete it.
							global::Com.Drateza.Positioning.Realtime.Offline.ProbabilityMerger __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.ProbabilityMerger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
							// Virtual dispatch, so the managed override runs rather than this
							// binding's forwarding body.
							__this.OnStart ();
						}

						// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline']/class[@name='ProbabilityMerger']/method[@name='onStart' and count(parameter)=0]"
						[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler")]
						public override unsafe void OnStart ()
						{
							// The key is the Java method name and JNI signature joined by a dot;
							// the member table caches the method ID under it.
							const string __id = "onStart.()V";
							// Chooses a virtual or nonvirtual call from the threshold class, so a
							// managed override calling base.OnStart() runs the Java implementation
							// instead of looping back into itself.
							_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
						}

						/// <summary>
						/// Same lazy pattern as GetOnStartHandler; the runtime finds it through the
						/// Register attribute on OnStop.
						/// </summary>
						static Delegate GetOnStopHandler ()
						{
							if (cb_onStop == null)
								cb_onStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStop);
							return cb_onStop;
						}

						/// <summary>
						/// JNI entry point for onStop; it resolves the peer the same way n_OnStart
						/// does.
						/// </summary>
						static void n_OnStop (IntPtr jnienv, IntPtr native__this)
						{
							global::Com.Drateza.Positioning.Realtime.Offline.ProbabilityMerger __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.ProbabilityMerger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
							__this.OnStop ();
						}

						// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline']/class[@name='ProbabilityMerger']/method[@name='onStop' and count(parameter)=0]"
						[global::Android.Runtime.Register ("onStop", "()V", "GetOnStopHandler")]
						public override unsafe void OnStop ()
						{
							// Key matching the onStop signature in the Register attribute; a
							// mismatch would fail the method lookup when OnStop is called.
							const string __id = "onStop.()V";
							_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
						}

					}
				}
			}
		}
	}
}
namespace Com {
	namespace Drateza {
		namespace Positioning {
			namespace Realtime {
				namespace Offline {
					namespace Database {
						// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapLoader']"
						[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/database/BitmapLoader", DoNotGenerateAcw=true)]
						public class BitmapLoader : global::Java.Lang.Object {
							/// <summary>
							/// The table and the Register attribute share the same JNI class name;
							/// the static Instance getter uses its StaticMethods.
							/// </summary>
							static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/database/BitmapLoader", typeof (BitmapLoader));

							internal new static nint class_ref {
								get {
									return _members.JniPeerType.PeerReference.Handle;
								}
							}

							[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080", Justification = "'Object.JniPeerMembers' initializes fields with 'GetFieldsInfo'. Linker recognizes it cannot fully preserve it and produces a warning. This is expected on Desktop JVMs and can be safely ignored on Android.")]
							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							public override global::Java.Interop.JniPeerMembers JniPeerMembers {
								get { return _members; }
							}

							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							protected override global::System.IntPtr ThresholdClass {
								get { return _members.JniPeerType.PeerReference.Handle; }
							}

							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							protected override global::System.Type ThresholdType {
								get { return _members.ManagedPeerType; }
							}

							/// <summary>
							/// Used when the runtime wraps a Java BitmapLoader it was handed, as
							/// Instance does below; there is no public constructor in the binding.
							/// </summary>
							protected BitmapLoader (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

							// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapLoader']/method[@name='getInstance' and count(parameter)=0]"
							public unsafe static global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapLoader Instance {
								// The Register attribute sits on the getter, so the property maps
								// to the Java static method getInstance.
								[global::Android.Runtime.Register ("getInstance", "()Lcom/drateza/positioning/realtime/offline/database/BitmapLoader;", "")]
								get {
									const string __id = "getInstance.()Lcom/drateza/positioning/realtime/offline/database/BitmapLoader;";
									try {
										// Static call with no arguments; the result is a local
										// reference that the next line takes over.
										var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
										// TransferLocalRef lets the wrapper take over and release
										// the local reference; the null-forgiving operator only
										// silences the compiler, and a null Java result still
										// comes back as null.
										return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapLoader> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
									} finally {
									}
								}
							}

						}
					}
				}
			}
		}
	}
}
namespace Com {
	namespace Drateza {
		namespace Positioning {
			namespace Realtime {
				namespace Offline {
					namespace Database {
						// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapReader']"
						[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/database/BitmapReader", DoNotGenerateAcw=true)]
						public abstract class BitmapReader : global::Java.Lang.Object {
							/// <summary>
							/// Lazily built delegates for the two abstract methods, used only when
							/// a managed subclass overrides them.
							/// </summary>
							static Delegate? cb_createSurface_Ljava_io_InputStream_DDDIIDDLjava_lang_Object_;
							static Delegate? cb_getReusableBitmap_II;

							// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapReader']/method[@name='createSurface' and count(parameter)=9 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='double'] and parameter[8][@type='double'] and parameter[9][@type='java.lang.Object']]"
							[global::Android.Runtime.Register ("createSurface", "(Ljava/io/InputStream;DDDIIDDLjava/lang/Object;)Lcom/drateza/positioning/realtime/offline/database/ImageSurface;", "GetCreateSurface_Ljava_io_InputStream_DDDIIDDLjava_lang_Object_Handler")]
							public abstract global::Com.Drateza.Positioning.Realtime.Offline.Database.ImageSurface? CreateSurface (global::System.IO.Stream? p0, double p1, double p2, double p3, int p4, int p5, double p6, double p7, global::Java.Lang.Object? p8);

							// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapReader']/method[@name='getReusableBitmap' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
							[global::Android.Runtime.Register ("getReusableBitmap", "(II)Ljava/lang/Object;", "GetGetReusableBitmap_IIHandler")]
							public abstract global::Java.Lang.Object? GetReusableBitmap (int p0, int p1);

							/// <summary>
							/// Table for the abstract class itself; BitmapReaderInvoker keeps a
							/// table of its own for the same Java class.
							/// </summary>
							static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/database/BitmapReader", typeof (BitmapReader));

							internal new static nint class_ref {
								get {
									return _members.JniPeerType.PeerReference.Handle;
								}
							}

							[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080", Justification = "'Object.JniPeerMembers' initializes fields with 'GetFieldsInfo'. Linker recognizes it cannot fully preserve it and produces a warning. This is expected on Desktop JVMs and can be safely ignored on Android.")]
							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							public override global::Java.Interop.JniPeerMembers JniPeerMembers {
								get { return _members; }
							}

							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							protected override global::System.IntPtr ThresholdClass {
								get { return _members.JniPeerType.PeerReference.Handle; }
							}

							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							protected override global::System.Type ThresholdType {
								get { return _members.ManagedPeerType; }
							}

							/// <summary>
							/// Wrapping constructor, called through BitmapReaderInvoker when Java
							/// hands back a BitmapReader with no managed subclass.
							/// </summary>
							protected BitmapReader (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

							// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapReader']/constructor[@name='BitmapReader' and count(parameter)=0]"
							[global::Android.Runtime.Register (".ctor", "()V", "")]
							public unsafe BitmapReader () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
							{
								// Set when Java constructs a managed subclass and then activates
								// its peer; in that case no new Java object is created.
								if (Handle != IntPtr.Zero)
									return;

								try {
									// Passing this.GetType() lets a managed subclass be created
									// through its generated Java class, whose abstract methods
									// call back into the managed overrides.
									var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
									SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
									_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
								} finally {
								}
							}

							static Delegate GetCreateSurface_Ljava_io_InputStream_DDDIIDDLjava_lang_Object_Handler ()
							{
								if (cb_createSurface_Ljava_io_InputStream_DDDIIDDLjava_lang_Object_ == null)
									cb_createSurface_Ljava_io_InputStream_DDDIIDDLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLDDDIIDDL_L) n_CreateSurface_Ljava_io_InputStream_DDDIIDDLjava_lang_Object_);
								return cb_createSurface_Ljava_io_InputStream_DDDIIDDLjava_lang_Object_;
							}

							/// <summary>
							/// Java-to-managed entry for createSurface; the reference arguments
							/// arrive as raw handles and the primitives arrive already converted.
							/// </summary>
							static IntPtr n_CreateSurface_Ljava_io_InputStream_DDDIIDDLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1, double p2, double p3, int p4, int p5, double p6, double p7, IntPtr native_p8)
							{
								global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapReader __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
								// Wraps the Java InputStream as a managed Stream without taking
								// over the caller's reference.
								global::System.IO.Stream? p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
								// The ninth argument is resolved to its managed peer and may be
								// null.
								global::Java.Lang.Object? p8 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p8, JniHandleOwnership.DoNotTransfer);
								// The returned surface goes back to Java as a new local reference
								// that the JVM frees when the native call ends; a null result
								// becomes a zero handle.
								return JNIEnv.ToLocalJniHandle (__this.CreateSurface (p0, p1, p2, p3, p4, p5, p6, p7, p8));
							}

							// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapReader']/method[@name='getBitmapReader' and count(parameter)=0]"
							[global::Android.Runtime.Register ("getBitmapReader", "()Lcom/drateza/positioning/realtime/offline/database/BitmapReader;", "")]
							public static unsafe global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapReader? GetBitmapReader ()
							{
								// Static Java getter; unlike BitmapLoader.Instance its return is
								// declared nullable.
								const string __id = "getBitmapReader.()Lcom/drateza/positioning/realtime/offline/database/BitmapReader;";
								try {
									var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
									// If the Java object has no managed subclass, the runtime
									// wraps it in BitmapReaderInvoker because the class is
									// abstract.
									return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapReader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
								} finally {
								}
							}

							/// <summary>
							/// Registration hook for getReusableBitmap overrides, cached like the
							/// createSurface delegate.
							/// </summary>
							static Delegate GetGetReusableBitmap_IIHandler ()
							{
								if (cb_getReusableBitmap_II == null)
									cb_getReusableBitmap_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetReusableBitmap_II);
								return cb_getReusableBitmap_II;
							}

							/// <summary>
							/// The two ints arrive already converted; only the receiver needs a
							/// lookup.
							/// </summary>
							static IntPtr n_GetReusableBitmap_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
							{
								global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapReader __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
								// A managed null return goes to Java as a zero handle.
								return JNIEnv.ToLocalJniHandle (__this.GetReusableBitmap (p0, p1));
							}

							// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapReader']/method[@name='setBitmapReader' and count(parameter)=1 and parameter[1][@type='com.drateza.positioning.realtime.offline.database.BitmapReader']]"
							[global::Android.Runtime.Register ("setBitmapReader", "(Lcom/drateza/positioning/realtime/offline/database/BitmapReader;)V", "")]
							public static unsafe void SetBitmapReader (global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapReader? p0)
							{
								// Static setter that hands a reader to Java; if p0 is a managed
								// subclass, Java receives its generated Java object.
								const string __id = "setBitmapReader.(Lcom/drateza/positioning/realtime/offline/database/BitmapReader;)V";
								try {
									// One slot for the reader; a null reader is sent as a zero
									// handle.
									JniArgumentValue* __args = stackalloc JniArgumentValue [1];
									__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
									_members.StaticMethods.InvokeVoidMethod (__id, __args);
								} finally {
									// Keeps p0 alive for the whole static call, so its handle
									// stays valid while Java uses it.
									GC.KeepAlive (p0);
								}
							}

						}

						[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/database/BitmapReader", DoNotGenerateAcw=true)]
						internal class BitmapReaderInvoker : global::Com.Drateza.Positioning.Realtime.Offline.Database.BitmapReader {

							/// <summary>
							/// A table separate from BitmapReader's, keyed by the invoker type, so
							/// ThresholdType reports the invoker as the managed type.
							/// </summary>
							static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/database/BitmapReader", typeof (BitmapReaderInvoker));

							[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080", Justification = "'Object.JniPeerMembers' initializes fields with 'GetFieldsInfo'. Linker recognizes it cannot fully preserve it and produces a warning. This is expected on Desktop JVMs and can be safely ignored on Android.")]
							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							public override global::Java.Interop.JniPeerMembers JniPeerMembers {
								get { return _members; }
							}

							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							protected override global::System.Type ThresholdType {
								get { return _members.ManagedPeerType; }
							}

							/// <summary>
							/// Public constructor the runtime uses when wrapping a Java
							/// BitmapReader instance.
							/// </summary>
							public BitmapReaderInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

							// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapReader']/method[@name='createSurface' and count(parameter)=9 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='double'] and parameter[8][@type='double'] and parameter[9][@type='java.lang.Object']]"
							[global::Android.Runtime.Register ("createSurface", "(Ljava/io/InputStream;DDDIIDDLjava/lang/Object;)Lcom/drateza/positioning/realtime/offline/database/ImageSurface;", "GetCreateSurface_Ljava_io_InputStream_DDDIIDDLjava_lang_Object_Handler")]
							public override unsafe global::Com.Drateza.Positioning.Realtime.Offline.Database.ImageSurface? CreateSurface (global::System.IO.Stream? p0, double p1, double p2, double p3, int p4, int p5, double p6, double p7, global::Java.Lang.Object? p8)
							{
								// The signature must match the nine Java parameters exactly,
								// including the ImageSurface return type.
								const string __id = "createSurface.(Ljava/io/InputStream;DDDIIDDLjava/lang/Object;)Lcom/drateza/positioning/realtime/offline/database/ImageSurface;";
								// Creates a Java InputStream that adapts the managed Stream and
								// returns a local reference, which this method has to delete.
								var local_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
								try {
									JniArgumentValue* __args = stackalloc JniArgumentValue [9];
									__args [0] = new JniArgumentValue (local_p0);
									__args [1] = new JniArgumentValue (p1);
									__args [2] = new JniArgumentValue (p2);
									__args [3] = new JniArgumentValue (p3);
									__args [4] = new JniArgumentValue (p4);
									__args [5] = new JniArgumentValue (p5);
									__args [6] = new JniArgumentValue (p6);
									__args [7] = new JniArgumentValue (p7);
									__args [8] = new JniArgumentValue ((p8 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p8).Handle);
									// Invokes the abstract Java method on the wrapped object, so
									// the Java subclass's implementation runs.
									var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
									// The returned local reference is handed to the ImageSurface
									// peer, which releases it.
									return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.ImageSurface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
								} finally {
									// The adapter's local reference is deleted even if the call
									// throws, so repeated calls do not use up the local reference
									// table.
									global::Android.Runtime.JNIEnv.DeleteLocalRef (local_p0);
									GC.KeepAlive (p0);
									GC.KeepAlive (p8);
								}
							}

							// Metadata.xml XPath method reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='BitmapReader']/method[@name='getReusableBitmap' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
							[global::Android.Runtime.Register ("getReusableBitmap", "(II)Ljava/lang/Object;", "GetGetReusableBitmap_IIHandler")]
							public override unsafe global::Java.Lang.Object? GetReusableBitmap (int p0, int p1)
							{
								// Lookup key for the Java method; it must stay in line with the
								// Register attribute above.
								const string __id = "getReusableBitmap.(II)Ljava/lang/Object;";

								// Only primitive arguments are passed, so there is nothing to
								// release and no try/finally.
								JniArgumentValue* __args = stackalloc JniArgumentValue [2];
								__args [0] = new JniArgumentValue (p0);
								__args [1] = new JniArgumentValue (p1);
								// The result is declared as java.lang.Object and comes back as a
								// generic Java.Lang.Object peer, or null.
								var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
								return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
							}

						}
					}
				}
			}
		}
	}
}
namespace Com {
	namespace Drateza {
		namespace Positioning {
			namespace Realtime {
				namespace Offline {
					namespace Database {
						// Metadata.xml XPath class reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='ImageSurface']"
						[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/database/ImageSurface", DoNotGenerateAcw=true)]
						public class ImageSurface : global::Java.Lang.Object, global::Com.Drateza.Positioning.Realtime.Offline.Database.ISurface {
							/// <summary>
							/// Callback delegates for the two ISurface methods that ImageSurface
							/// implements and a managed subclass may override.
							/// </summary>
							static Delegate? cb_byteSize;
							static Delegate? cb_valueAt_DD;

							/// <summary>
							/// Member table for ImageSurface; ByteSize and ValueAt invoke through
							/// it with virtual dispatch.
							/// </summary>
							static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/database/ImageSurface", typeof (ImageSurface));

							internal new static nint class_ref {
								get {
									return _members.JniPeerType.PeerReference.Handle;
								}
							}

							[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080", Justification = "'Object.JniPeerMembers' initializes fields with 'GetFieldsInfo'. Linker recognizes it cannot fully preserve it and produces a warning. This is expected on Desktop JVMs and can be safely ignored on Android.")]
							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							public override global::Java.Interop.JniPeerMembers JniPeerMembers {
								get { return _members; }
							}

							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							protected override global::System.IntPtr ThresholdClass {
								get { return _members.JniPeerType.PeerReference.Handle; }
							}

							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							protected override global::System.Type ThresholdType {
								get { return _members.ManagedPeerType; }
							}

							/// <summary>
							/// Wraps an existing Java ImageSurface whose reference is handed in by
							/// the runtime.
							/// </summary>
							protected ImageSurface (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

							// Metadata.xml XPath constructor reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/class[@name='ImageSurface']/constructor[@name='ImageSurface' and count(parameter)=8 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='double'] and parameter[5][@type='double'] and parameter[6][@type='double'] and parameter[7][@type='double'] and parameter[8][@type='double']]"
							[global::Android.Runtime.Register (".ctor", "([IIIDDDDD)V", "")]
							public unsafe ImageSurface (int[]? p0, int p1, int p2, double p3, double p4, double p5, double p6, double p7) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
							{
								// Skips Java allocation when the peer is being activated for an
								// object Java already created.
								if (Handle != IntPtr.Zero)
									return;

								// Copies the managed int array into a new Java int array and
								// returns a local reference to it.
								IntPtr native_p0 = JNIEnv.NewArray (p0);
								try {
									JniArgumentValue* __args = stackalloc JniArgumentValue [8];
									__args [0] = new JniArgumentValue (native_p0);
									__args [1] = new JniArgumentValue (p1);
									__args [2] = new JniArgumentValue (p2);
									__args [3] = new JniArgumentValue (p3);
									__args [4] = new JniArgumentValue (p4);
									__args [5] = new JniArgumentValue (p5);
									__args [6] = new JniArgumentValue (p6);
									__args [7] = new JniArgumentValue (p7);
									// Signature "([IIIDDDDD)V": the int array, two ints, then five
									// doubles, in the order they were placed in __args.
									var __r = _members.InstanceMethods.StartCreateInstance ("([IIIDDDDD)V", this.GetType (), __args);
									SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
									_members.InstanceMethods.FinishCreateInstance ("([IIIDDDDD)V", this, __args);
								} finally {
									// Only a non-null array had a Java copy made, so copying back
									// and deleting are skipped for null.
									if (p0 != null) {
										// Copies the Java array's contents back into p0, so
										// anything the Java constructor wrote into the array shows
										// up in the caller's managed array.
										JNIEnv.CopyArray (native_p0, p0);
										JNIEnv.DeleteLocalRef (native_p0);
									}
									// Keeps the managed array reachable until its contents have
									// been copied back.
									GC.KeepAlive (p0);
								}
							}

							/// <summary>
							/// Registration hook for a managed override of byteSize; the delegate
							/// is built once and cached in cb_byteSize.
							/// </summary>
							static Delegate GetByteSizeHandler ()
							{
								if (cb_byteSize == null)
									cb_byteSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ByteSize);
								return cb_byteSize;
							}

							/// <summary>
							/// JNI entry for byteSize on an ImageSurface; the int result goes back
							/// to Java unchanged.
							/// </summary>
							static int n_ByteSize (IntPtr jnienv, IntPtr native__this)
							{
								global::Com.Drateza.Positioning.Realtime.Offline.Database.ImageSurface __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.ImageSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
								return __this.ByteSize ();
							}

							// Metadata.xml XPath interface reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/interface[@name='ISurface']/method[@name='byteSize' and count(parameter)=0]"
							[global::Android.Runtime.Register ("byteSize", "()I", "GetByteSizeHandler")]
							public virtual unsafe int ByteSize ()
							{
								// Virtual int call; a managed override that calls base.ByteSize()
								// reaches the Java implementation.
								const string __id = "byteSize.()I";
								return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
							}

							/// <summary>
							/// Registration hook for valueAt overrides; the marshal type takes two
							/// doubles and returns a double.
							/// </summary>
							static Delegate GetValueAt_DDHandler ()
							{
								if (cb_valueAt_DD == null)
									cb_valueAt_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_D) n_ValueAt_DD);
								return cb_valueAt_DD;
							}

							/// <summary>
							/// JNI entry for valueAt; both coordinates arrive as doubles and are
							/// passed through as they are.
							/// </summary>
							static double n_ValueAt_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
							{
								global::Com.Drateza.Positioning.Realtime.Offline.Database.ImageSurface __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.ImageSurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
								return __this.ValueAt (p0, p1);
							}

							// Metadata.xml XPath interface reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/interface[@name='ISurface']/method[@name='valueAt' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
							[global::Android.Runtime.Register ("valueAt", "(DD)D", "GetValueAt_DDHandler")]
							public virtual unsafe double ValueAt (double p0, double p1)
							{
								// The key matches the Java signature (DD)D, two doubles in and a
								// double out.
								const string __id = "valueAt.(DD)D";

								JniArgumentValue* __args = stackalloc JniArgumentValue [2];
								__args [0] = new JniArgumentValue (p0);
								__args [1] = new JniArgumentValue (p1);
								// Virtual double call on the Java object with the two coordinates,
								// in the same order as the parameters.
								return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
							}

						}
					}
				}
			}
		}
	}
}
namespace Com {
	namespace Drateza {
		namespace Positioning {
			namespace Realtime {
				namespace Offline {
					namespace Database {
						// Metadata.xml XPath interface reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/interface[@name='ISurface']"
						[global::Android.Runtime.Register ("com/drateza/positioning/realtime/offline/database/ISurface", DoNotGenerateAcw=true)]
						internal class ISurfaceInvoker : global::Java.Lang.Object, ISurface {
							/// <summary>
							/// Table keyed to the ISurface interface; its class handle is used only
							/// by Validate's instance check.
							/// </summary>
							static readonly JniPeerMembers _members = new XAPeerMembers ("com/drateza/positioning/realtime/offline/database/ISurface", typeof (ISurfaceInvoker));

							/// <summary>
							/// Global reference to the wrapped object's own runtime class, made in
							/// the constructor; method IDs are looked up on it, and Dispose deletes
							/// it.
							/// </summary>
							nint class_ref;

							/// <summary>
							/// The interface's class handle, used as the type to test instances
							/// against.
							/// </summary>
							static IntPtr java_class_ref {
								get {
									return _members.JniPeerType.PeerReference.Handle;
								}
							}

							[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080", Justification = "'Object.JniPeerMembers' initializes fields with 'GetFieldsInfo'. Linker recognizes it cannot fully preserve it and produces a warning. This is expected on Desktop JVMs and can be safely ignored on Android.")]
							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							public override global::Java.Interop.JniPeerMembers JniPeerMembers {
								get { return _members; }
							}

							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							protected override global::System.IntPtr ThresholdClass {
								// Returns the wrapped object's concrete class rather than the
								// interface, so it is per instance and becomes zero after Dispose.
								get { return class_ref; }
							}

							[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
							[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
							protected override global::System.Type ThresholdType {
								get { return _members.ManagedPeerType; }
							}

							/// <summary>
							/// Resolves a handle to an ISurface peer, which may be an existing
							/// managed object or a new invoker; transfer says who owns the handle.
							/// </summary>
							public static global::Com.Drateza.Positioning.Realtime.Offline.Database.ISurface? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
							{
								return global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.ISurface> (handle, transfer);
							}

							/// <summary>
							/// Runs as the argument to the base constructor, so a handle that does
							/// not implement ISurface is rejected before any peer state is set up.
							/// </summary>
							static IntPtr Validate (IntPtr handle)
							{
								// Throws InvalidCastException naming the object's actual Java
								// class and the interface it failed to match.
								if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
									throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
											JNIEnv.GetClassNameFromInstance (handle), "com.drateza.positioning.realtime.offline.database.ISurface"));
								return handle;
							}

							/// <summary>
							/// Releases the global class reference that the constructor created,
							/// then lets the base release the object itself.
							/// </summary>
							protected override void Dispose (bool disposing)
							{
								// The zero check together with resetting to zero below keeps a
								// second Dispose from deleting the same global reference twice.
								if (this.class_ref != IntPtr.Zero)
									JNIEnv.DeleteGlobalRef (this.class_ref);
								this.class_ref = IntPtr.Zero;
								base.Dispose (disposing);
							}

							/// <summary>
							/// Validate runs first, inside the base call, and the class lookup
							/// below runs after the base has stored the handle.
							/// </summary>
							public ISurfaceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
							{
								// GetObjectClass returns a local reference, valid only for the
								// current native frame.
								IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
								// Promotes the class reference to a global one so it stays valid
								// across calls and threads for the invoker's lifetime.
								this.class_ref = JNIEnv.NewGlobalRef (local_ref);
								// The local reference is no longer needed once the global one
								// exists.
								JNIEnv.DeleteLocalRef (local_ref);
							}

							/// <summary>
							/// Static callback delegate for byteSize, kept separate from
							/// ImageSurface's and built on first request.
							/// </summary>
							static Delegate? cb_byteSize;
							// Metadata.xml XPath interface reference: path="/api/package[@name='com.drateza.positioning.realtime.offline.database']/interface[@name='ISurface']/method[@name='byteSize' and count(parameter)=0]"
							static Delegate GetByteSizeHandler ()
							{
								if (cb_byteSize == null)
									cb_byteSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ByteSize);
								return cb_byteSize;
							}

							static int n_ByteSize (IntPtr jnienv, IntPtr native__this)
							{
								global::Com.Drateza.Positioning.Realtime.Offline.Database.ISurface __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.ISurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
								return __this.ByteSize ();
							}

							/// <summary>
							/// Per-instance cache of the method ID, resolved against this object's
							/// own class the first time ByteSize is called.
							/// </summary>
							IntPtr id_byteSize;
							public int ByteSize ()
							{
								// A zero ID means it has not been looked up yet; it is filled in
								// once and reused.
								if (id_byteSize == IntPtr.Zero)
									id_byteSize = JNIEnv.GetMethodID (class_ref, "byteSize", "()I");
								// A direct virtual JNI call on the wrapped object, so the Java
								// implementation of the interface method runs.
								return JNIEnv.CallIntMethod (Handle, id_byteSize);
							}

							static Delegate? cb_valueAt_DD;
							static Delegate GetValueAt_DDHandler ()
							{
								if (cb_valueAt_DD == null)
									cb_valueAt_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_D) n_ValueAt_DD);
								return cb_valueAt_DD;
							}

							static double n_ValueAt_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
							{
								global::Com.Drateza.Positioning.Realtime.Offline.Database.ISurface __this = global::Java.Lang.Object.GetObject<global::Com.Drateza.Positioning.Realtime.Offline.Database.ISurface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
								return __this.ValueAt (p0, p1);
							}

							/// <summary>
							/// Per-instance cache for the valueAt method ID, filled on first use
							/// from class_ref.
							/// </summary>
							IntPtr id_valueAt_DD;
							public unsafe double ValueAt (double p0, double p1)
							{
								// Looked up by name and signature "(DD)D" on the concrete class; a
								// wrong signature would make the lookup fail.
								if (id_valueAt_DD == IntPtr.Zero)
									id_valueAt_DD = JNIEnv.GetMethodID (class_ref, "valueAt", "(DD)D");
								// Uses the older JValue argument form; the two slots hold the
								// coordinates in parameter order.
								JValue* __args = stackalloc JValue [2];
								__args [0] = new JValue (p0);
								__args [1] = new JValue (p1);
								// Calls the Java valueAt with the two doubles and returns its
								// double result.
								return JNIEnv.CallDoubleMethod (Handle, id_valueAt_DD, __args);
							}

						}
					}
				}
			}
		}
	}
}

#pragma warning restore 1591
