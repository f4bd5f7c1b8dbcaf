/*
 * Immutable event-args for onFoundUnknownButton, storing the string and boolean in signature
 * order. P0 and P1 return them as passed; a null string is kept rather than replaced.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerListener']/method[@name='onFoundUnknownButton' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
    public class FoundUnknownButtonEventArgs : global::System.EventArgs
    {
        string p0;
        bool p1;

        public FoundUnknownButtonEventArgs (string p0, bool p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }
        
        public string P0 { get { return p0; } }
        public bool P1 { get { return p1; } }
    }
}
