// Stand-in for Plugin.BLE (not served by NuGet): CrossBluetoothLE with an adapter whose scan finds the devices put in
// range (AddAdvertisingDevice); with none in range the scan finds nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions.Exceptions;

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        public static IBluetoothLE Current { get; } = new BluetoothLE();
    }

    public class BluetoothLE : IBluetoothLE
    {
        private BluetoothState _state = BluetoothState.On;

        public event EventHandler<BluetoothStateChangedArgs> StateChanged;

        public IAdapter Adapter { get; } = new Adapter();

        public BluetoothState State
        {
            get => _state;
            set
            {
                var old = _state;
                _state = value;
                if (old != value)
                {
                    StateChanged?.Invoke(this, new BluetoothStateChangedArgs(old, value));
                }
            }
        }
    }

    public class Adapter : IAdapter
    {
        private readonly List<IDevice> _advertising = new List<IDevice>();
        private readonly List<IDevice> _connected = new List<IDevice>();
        private CancellationTokenSource _scanCts;

        public event EventHandler<DeviceEventArgs> DeviceAdvertised;
        public event EventHandler<DeviceEventArgs> DeviceDiscovered;
        public event EventHandler<DeviceEventArgs> DeviceConnected;
        public event EventHandler<DeviceEventArgs> DeviceDisconnected;
        public event EventHandler<DeviceErrorEventArgs> DeviceConnectionLost;
        public event EventHandler ScanTimeoutElapsed;

        public int ScanTimeout { get; set; } = 10000;
        public ScanMode ScanMode { get; set; }

        /// <summary>The devices in range, advertising.</summary>
        public IReadOnlyList<IDevice> AdvertisingDevices
        {
            get { lock (_advertising) return _advertising.ToList(); }
        }

        public IReadOnlyList<IDevice> ConnectedDevices
        {
            get { lock (_connected) return _connected.ToList(); }
        }

        /// <summary>Puts a device in range: scans find it and connects reach it.</summary>
        public void AddAdvertisingDevice(IDevice device)
        {
            lock (_advertising)
            {
                if (!_advertising.Contains(device))
                {
                    _advertising.Add(device);
                }
            }
        }

        /// <summary>Takes a device out of range; if it was connected, its connection is lost.</summary>
        public void RemoveAdvertisingDevice(IDevice device)
        {
            lock (_advertising)
            {
                _advertising.Remove(device);
            }
            bool wasConnected;
            lock (_connected)
            {
                wasConnected = _connected.Remove(device);
            }
            if (wasConnected)
            {
                DeviceConnectionLost?.Invoke(this, new DeviceErrorEventArgs { Device = device, ErrorMessage = "Device out of range" });
            }
        }

        public async Task StartScanningForDevicesAsync(Guid[] serviceUuids = null, Func<IDevice, bool> deviceFilter = null, bool allowDuplicatesKey = false, CancellationToken cancellationToken = default)
        {
            if (_scanCts != null)
            {
                return;
            }
            var seen = new HashSet<IDevice>();
            var end = DateTime.UtcNow.AddMilliseconds(ScanTimeout);
            using (var cts = _scanCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
            {
                try
                {
                    while (DateTime.UtcNow < end)
                    {
                        foreach (var device in AdvertisingDevices.Where(d => deviceFilter == null || deviceFilter(d)))
                        {
                            if (seen.Add(device) || allowDuplicatesKey)
                            {
                                DeviceAdvertised?.Invoke(this, new DeviceEventArgs { Device = device });
                                DeviceDiscovered?.Invoke(this, new DeviceEventArgs { Device = device });
                            }
                        }
                        await Task.Delay(100, cts.Token);
                    }
                    ScanTimeoutElapsed?.Invoke(this, EventArgs.Empty);
                }
                catch (OperationCanceledException)
                {
                }
                finally
                {
                    _scanCts = null;
                }
            }
        }

        public Task StopScanningForDevicesAsync()
        {
            try
            {
                _scanCts?.Cancel();
            }
            catch (ObjectDisposedException)
            {
            }
            return Task.CompletedTask;
        }

        public async Task ConnectToDeviceAsync(IDevice device, ConnectParameters connectParameters = default, CancellationToken cancellationToken = default)
        {
            Connect(await InRange(device.Id, device.Name, connectParameters, cancellationToken));
        }

        public async Task<IDevice> ConnectToKnownDeviceAsync(Guid deviceGuid, ConnectParameters connectParameters = default, CancellationToken cancellationToken = default)
        {
            return Connect(await InRange(deviceGuid, null, connectParameters, cancellationToken));
        }

        public Task DisconnectDeviceAsync(IDevice device)
        {
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }
            bool wasConnected;
            lock (_connected)
            {
                wasConnected = _connected.Remove(device);
            }
            if (wasConnected)
            {
                DeviceDisconnected?.Invoke(this, new DeviceEventArgs { Device = device });
            }
            return Task.CompletedTask;
        }

        public IReadOnlyList<IDevice> GetSystemConnectedOrPairedDevices(Guid[] services = null) => ConnectedDevices;

        /// <summary>
        /// The device with this id in range; with auto-connect it waits until the device comes in range or the token
        /// is cancelled, else it fails at once.
        /// </summary>
        private async Task<IDevice> InRange(Guid id, string name, ConnectParameters connectParameters, CancellationToken cancellationToken)
        {
            while (true)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    throw new TaskCanceledException();
                }
                var device = AdvertisingDevices.FirstOrDefault(d => d.Id == id);
                if (device != null)
                {
                    return device;
                }
                if (!connectParameters.AutoConnect)
                {
                    throw new DeviceConnectionException(id, name, "Device not in range");
                }
                await Task.Delay(100, cancellationToken);
            }
        }

        private IDevice Connect(IDevice device)
        {
            lock (_connected)
            {
                if (_connected.Contains(device))
                {
                    return device;
                }
                _connected.Add(device);
            }
            DeviceConnected?.Invoke(this, new DeviceEventArgs { Device = device });
            return device;
        }
    }
}
