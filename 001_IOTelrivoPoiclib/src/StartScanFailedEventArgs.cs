/*
 * Mutable flag: the raiser sets the starting Handled value, handlers may change it, and the raiser
 * reads it back afterwards.
 */
using System;

namespace IO.Telrivo.Poiclib
{
    public class StartScanFailedEventArgs : EventArgs
    {
        bool handled;

        public bool Handled {
            get { return handled; }
            set { handled = value; }
        }

        public StartScanFailedEventArgs (bool handled)
        {
            this.handled = handled;
        }
    }
}
