using System.Runtime.Versioning;
using Android.Runtime;

namespace IO.Telrivo.Poiclib
{
    /// <summary>
    /// Values must equal the Java TelrivoButton.STATE_* int constants named in each attribute.
    /// Renumbering them would break the mapping.
    /// </summary>
    public enum TelrivoButtonState {
        [IntDefinition (null, JniField = "io/telrivo/poiclib/TelrivoButton.STATE_DISCONNECTED")]
        StateDisconnected = 0,
        [IntDefinition (null, JniField = "io/telrivo/poiclib/TelrivoButton.STATE_CONNECTING")]
        StateConnecting = 1,
        [IntDefinition (null, JniField = "io/telrivo/poiclib/TelrivoButton.STATE_CONNECTED")]
        StateConnected = 2,
    }
}
