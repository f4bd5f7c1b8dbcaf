/*
 * Builds the Java-side instance for a new adapter in three steps: start creation, take over the
 * returned handle, then finish creation.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace IO.Telrivo.Poiclib {
	public partial class TelrivoManagerAdapter {
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerAdapter']/constructor[@name='TelrivoManagerAdapter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TelrivoManagerAdapter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// A nonzero handle means this object is already bound to a Java instance, so no
				// second one is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
			
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef gives this object ownership of the returned local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
		
	}
}
