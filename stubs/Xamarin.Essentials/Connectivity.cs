// Stand-in for Xamarin.Essentials.Connectivity on this platform: the network state comes from the console (`net on|off`) or a test.
using System;

namespace Xamarin.Essentials
{
    public static class Connectivity
    {
        static NetworkAccess _networkAccess = NetworkAccess.Internet;

        public static NetworkAccess NetworkAccess
        {
            get => _networkAccess;
            set
            {
                if (_networkAccess == value)
                {
                    return;
                }
                _networkAccess = value;
                ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(value));
            }
        }

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }

    /// <summary>
    /// Xamarin.Essentials also defines Unknown, Local and ConstrainedInternet, which this stub
    /// omits.
    /// </summary>
    public enum NetworkAccess
    {
        None,
        Internet
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access) => NetworkAccess = access;
        public NetworkAccess NetworkAccess { get; }
    }
}
