/*
 * Event payload that holds a button, a bool, an int and two more bools in constructor order. Each
 * value has a read-only getter, and nothing is validated or changed after construction.
 */
using System;

namespace IO.Telrivo.Poiclib
{
	public class ButtonClickOrHoldEventArgs : EventArgs
	{
		private TelrivoButton p0;
		private bool p1;
		private int p2;
		private bool p3;
		private bool p4;

		public ButtonClickOrHoldEventArgs (TelrivoButton p0, bool p1, int p2, bool p3, bool p4)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
			this.p3 = p3;
			this.p4 = p4;
		}

		public TelrivoButton P0 {
			get { return p0; }
		}

		public bool P1 {
			get { return p1; }
		}

		public int P2 {
			get { return p2; }
		}

		public bool P3 {
			get { return p3; }
		}

		public bool P4 {
			get { return p4; }
		}
	}
}
