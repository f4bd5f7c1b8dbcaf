/*
 * Immutable event-args holding the single int of an onBluetoothStateChange callback, set in the
 * constructor and returned unchanged by P0, with no range check.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerListener']/method[@name='onBluetoothStateChange' and count(parameter)=1 and parameter[1][@type='int']]"
    public class BluetoothStateChangeEventArgs : global::System.EventArgs
    {
        int p0;

        public BluetoothStateChangeEventArgs (int p0)
        {
            this.p0 = p0;
        }
        
        public int P0 { get { return p0; } }
    }
}
