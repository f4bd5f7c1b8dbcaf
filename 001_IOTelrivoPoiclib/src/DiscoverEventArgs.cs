/*
 * Immutable event-args for onDiscover, keeping its string, int, boolean and int in the order of
 * the (Ljava/lang/String;IZI)V signature. The constructor stores each argument in a private field
 * and P0 to P3 only read them back, so a null string passes through unchanged.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoManagerListener']/method[@name='onDiscover' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='int']]"
    public class DiscoverEventArgs : global::System.EventArgs
    {
        string p0;
        int p1;
        bool p2;
        int p3;

        public DiscoverEventArgs (string p0, int p1, bool p2, int p3)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
        }
        
        public string P0 { get { return p0; } }
        public int P1 { get { return p1; } }
        public bool P2 { get { return p2; } }
        public int P3 { get { return p3; } }
    }
}
