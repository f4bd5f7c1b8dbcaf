using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonListener']/method[@name='onReadRemoteRssi' and count(parameter)=3 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
    public class ReadRemoteRssiEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// Holds the button and both int arguments of onReadRemoteRssi, P1 then P2 as in the
        /// (TelrivoButton;II) signature. Read-only after construction.
        /// </summary>
        TelrivoButton p0;
        int p1;
        int p2;

        public ReadRemoteRssiEventArgs (TelrivoButton p0, int p1, int p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }
        
        public TelrivoButton P0 { get { return p0; } }
        public int P1 { get { return p1; } }
        public int P2 { get { return p2; } }
    }
}
