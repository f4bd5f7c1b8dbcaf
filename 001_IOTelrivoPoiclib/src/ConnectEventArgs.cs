/*
 * Immutable event-args holding the TelrivoButton of an onConnect callback; the constructor stores
 * it as given, null included, and P0 returns that same reference.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonListener']/method[@name='onConnect' and count(parameter)=1 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton']]"
    public class ConnectEventArgs : global::System.EventArgs
    {
        TelrivoButton p0;

        public ConnectEventArgs (TelrivoButton p0)
        {
            this.p0 = p0;
        }
        
        public TelrivoButton P0 { get { return p0; } }
    }
}
