/*
 * Immutable event-args for onGotRevision: the constructor stores the button and int in signature
 * order, and P0 and P1 return them unchanged, with no check on either value.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonListener']/method[@name='onGotRevision' and count(parameter)=2 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='int']]"
    public class GotRevisionEventArgs : global::System.EventArgs
    {
        TelrivoButton p0;
        int p1;

        public GotRevisionEventArgs (TelrivoButton p0, int p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }
        
        public TelrivoButton P0 { get { return p0; } }
        public int P1 { get { return p1; } }
    }
}
