/*
 * Immutable event-args holding the TelrivoButton of an onReady callback; P0 returns the reference
 * the constructor received, null included.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonListener']/method[@name='onReady' and count(parameter)=1 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton']]"
    public class ReadyEventArgs : global::System.EventArgs
    {
        TelrivoButton p0;

        public ReadyEventArgs (TelrivoButton p0)
        {
            this.p0 = p0;
        }
        
        public TelrivoButton P0 { get { return p0; } }
    }
}
