// Stand-in for the phone's hardware alarm key (ILocalHWKey): `Press()` (console `key`) raises Click
// while the key is enabled.
using System;
using SmartApp.Model.Interfaces;

namespace Devices
{
    public class HardwareKey : ILocalHWKey
    {
        public event EventHandler Click;

        public int Id { get; private set; }
        public bool Enabled { get; private set; }
        public int PressDuration { get; private set; }

        public void Press()
        {
            PlatformDevices.Log("key", Enabled ? "pressed" : "pressed (disabled)");
            if (Enabled)
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }

        public void HWKeyPressDuration(int keypress_duration) => PressDuration = keypress_duration;

        public void HWKeyEnable(bool enable) => Enabled = enable;

        public void HWKeySetId(int keyId) => Id = keyId;

        public int HWKeyGetId() => Id;
    }
}
