// Stand-in for the second-generation alarm button SDK (Telrivo.ILocalTelrivo2), which has no
// binding in this tree: no such button is ever in range.
using System;
using System.Threading;
using System.Threading.Tasks;
using static SmartApp.State.Telrivo;

namespace Devices
{
    public class Telrivo2 : ILocalTelrivo2
    {
        public event EventHandler ScanConnecting { add { } remove { } }
        public event EventHandler<Click_t> Click { add { } remove { } }
        public event EventHandler<Click_t> DoubleClick { add { } remove { } }
        public event EventHandler<Click_t> Hold { add { } remove { } }
        public event EventHandler<TelrivoConnectionState> ConnectionState { add { } remove { } }
        public event EventHandler<TelrivoScannnerState> ScannerState { add { } remove { } }

        public Task<TelrivoScanResult> Scan(CancellationToken cancellationToken) => Task.FromResult(TelrivoScanResult.NoButtonsFound);

        public bool Forget() => false;

        public bool Connect() => false;

        public void Disconnect()
        {
        }
    }
}
