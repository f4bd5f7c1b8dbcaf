/*
 * Carries the six values of the listener's single-or-double-click-or-hold callback in that
 * callback's parameter order. The constructor stores each value once and a read-only getter
 * exposes it.
 */
using System;

namespace IO.Telrivo.Poiclib
{
	public class ButtonSingleOrDoubleClickOrHoldEventArgs : EventArgs
	{
		private TelrivoButton button;
		private bool wasQueued;
		private int timeDiff;
		/// <summary>
		/// The three flags are stored as given, and the constructor does not check whether more
		/// than one of them is true.
		/// </summary>
		private bool isSingleClick;
		private bool isDoubleClick;
		private bool isHold;

		public ButtonSingleOrDoubleClickOrHoldEventArgs (TelrivoButton button, bool wasQueued, int timeDiff, bool isSingleClick, bool isDoubleClick, bool isHold)
		{
			this.button = button;
			this.wasQueued = wasQueued;
			this.timeDiff = timeDiff;
			this.isSingleClick = isSingleClick;
			this.isDoubleClick = isDoubleClick;
			this.isHold = isHold;
		}

		public TelrivoButton Button {
			get { return button; }
		}

		public bool WasQueued {
			get { return wasQueued; }
		}

		public int TimeDiff {
			get { return timeDiff; }
		}

		public bool IsSingleClick {
			get { return isSingleClick; }
		}

		public bool IsDoubleClick {
			get { return isDoubleClick; }
		}

		public bool IsHold {
			get { return isHold; }
		}
	}
}
