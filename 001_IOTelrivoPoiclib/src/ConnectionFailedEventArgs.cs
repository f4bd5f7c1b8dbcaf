/*
 * Immutable event-args for onConnectionFailed, holding the button and the int in signature order;
 * P0 and P1 return them unchanged. The int is stored as passed, with no validation or mapping to
 * named values.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonListener']/method[@name='onConnectionFailed' and count(parameter)=2 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='int']]"
    public class ConnectionFailedEventArgs : global::System.EventArgs
    {
        TelrivoButton p0;
        int p1;

        public ConnectionFailedEventArgs (TelrivoButton p0, int p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }
        
        public TelrivoButton P0 { get { return p0; } }
        public int P1 { get { return p1; } }
    }
}
