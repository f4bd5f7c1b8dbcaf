using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonListener']/method[@name='onDisconnect' and count(parameter)=3 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
    public class DisconnectEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// Wraps the button, int and boolean of onDisconnect in the order of the (TelrivoButton;IZ)V
        /// signature. The values cannot change after construction.
        /// </summary>
        TelrivoButton p0;
        int p1;
        bool p2;

        public DisconnectEventArgs (TelrivoButton p0, int p1, bool p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }
        
        public TelrivoButton P0 { get { return p0; } }
        public int P1 { get { return p1; } }
        public bool P2 { get { return p2; } }
    }
}
