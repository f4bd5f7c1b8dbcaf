using System;

namespace IO.Telrivo.Poiclib
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.telrivo.poiclib']/class[@name='TelrivoButtonListener']/method[@name='onButtonUpOrDown' and count(parameter)=5 and parameter[1][@type='io.telrivo.poiclib.TelrivoButton'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
    public class ButtonUpOrDownEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// Carries the five arguments of an onButtonUpOrDown callback in the same order as the Java
        /// signature (TelrivoButton;ZIZZ). The fields are set once in the constructor and only read
        /// afterwards.
        /// </summary>
        TelrivoButton p0;
        bool p1;
        int p2;
        bool p3;
        bool p4;

        public ButtonUpOrDownEventArgs (TelrivoButton p0, bool p1, int p2, bool p3, bool p4)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
            this.p4 = p4;
        }
        
        public TelrivoButton P0 { get { return p0; } }
        public bool P1 { get { return p1; } }
        public int P2 { get { return p2; } }
        public bool P3 { get { return p3; } }
        public bool P4 { get { return p4; } }
    }
}
