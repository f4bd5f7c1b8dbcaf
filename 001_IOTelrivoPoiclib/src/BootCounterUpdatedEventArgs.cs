/*
 * Carries a button and two ints, in the order of the listener's boot-counter callback; the
 * constructor sets each once and a getter exposes it read-only.
 */
using System;

namespace IO.Telrivo.Poiclib
{
	public class BootCounterUpdatedEventArgs : EventArgs
	{
		private TelrivoButton p0;
		private int p1;
		private int p2;

		public BootCounterUpdatedEventArgs (TelrivoButton p0, int p1, int p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public TelrivoButton P0 {
			get { return p0; }
		}

		public int P1 {
			get { return p1; }
		}

		public int P2 {
			get { return p2; }
		}
	}
}
