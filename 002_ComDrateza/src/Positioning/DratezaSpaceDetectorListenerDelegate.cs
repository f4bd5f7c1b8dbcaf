/*
 * Turns a pair of managed event handlers into a Java-visible DratezaSpaceDetectorListener. An
 * IDratezaSpaceDetectorListenerImplementor owns a Java object created through its registered
 * class. When Java calls back, it raises the matching handler with the stored sender and an
 * event-args object wrapping the entity.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Drateza.Positioning {
    // event args
    public class DidDetectSpaceEventArgs : EventArgs
    {
        Com.Drateza.Maps.DratezaEntity p0;
		
        public DidDetectSpaceEventArgs (Com.Drateza.Maps.DratezaEntity p0)
        {
            this.p0 = p0;
        }
        public Com.Drateza.Maps.DratezaEntity P0 {
            get { return p0; }
        }
    }
    
    public class IsValidSpaceEventArgs : EventArgs
    {
        public bool Handled {
            get { return handled; }
            set { handled = value; }
        }
        bool handled;
        Com.Drateza.Maps.DratezaEntity p0;
		
        /// <summary>
        /// handled is the value IsValidSpace returns unless a handler changes it.
        /// </summary>
        public IsValidSpaceEventArgs (bool handled, Com.Drateza.Maps.DratezaEntity p0)
        {
            this.handled = handled;
            this.p0 = p0;
        }
        public Com.Drateza.Maps.DratezaEntity P0 {
            get { return p0; }
        }
    }
    
    // implementation
    [global::Android.Runtime.Register ("mono/com/drateza/positioning/DratezaSpaceDetectorListenerImplementor")]
    sealed class IDratezaSpaceDetectorListenerImplementor : global::Java.Lang.Object, global::Com.Drateza.Positioning.IDratezaSpaceDetectorListener {
        object sender;
        
        /// <summary>
        /// StartCreateInstance creates the Java object with its no-argument constructor.
        /// FinishCreateInstance runs only after the base has taken over the handle. sender is
        /// stored for every later event.
        /// </summary>
        public IDratezaSpaceDetectorListenerImplementor (object sender) : 
                base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/drateza/positioning/DratezaSpaceDetectorListenerImplementor", "()V"), 
                    JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
            this.sender = sender;
        }
        
        #pragma warning disable 0169
        public EventHandler<DidDetectSpaceEventArgs> DidDetectSpaceHandler;
        public EventHandler<IsValidSpaceEventArgs> IsValidSpaceHandler;
        #pragma warning restore 0169
        
        public void DidDetectSpace (global::Com.Drateza.Maps.DratezaEntity p0)
        {
            var __h = DidDetectSpaceHandler;
            if (__h != null)
                __h (sender, new DidDetectSpaceEventArgs (p0));
        }
        
        /// <summary>
        /// With no handler it returns false. Otherwise Handled starts as true and every subscriber
        /// sees the same args object, so the result is whatever Handled holds after the last
        /// handler runs. For example, a handler that never touches Handled yields true.
        /// </summary>
        public bool IsValidSpace (global::Com.Drateza.Maps.DratezaEntity p0)
        {
            var __h = IsValidSpaceHandler;
            if (__h == null)
                return false;
            var __e = new IsValidSpaceEventArgs (true, p0);
            __h (sender, __e);
            return __e.Handled;
        }
        
        /// <summary>
        /// True only when both handler fields are null, meaning the implementor would raise
        /// nothing.
        /// </summary>
        internal static bool __IsEmpty (IDratezaSpaceDetectorListenerImplementor value)
        {
            return value.DidDetectSpaceHandler == null &&
                value.IsValidSpaceHandler == null;
        }
    }
}
