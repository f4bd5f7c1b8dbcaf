/*
 * Hardware key contract: a click event, an enable switch, a press-duration setting and an id
 * getter and setter.
 */
using System;

namespace SmartApp.Model.Interfaces
{
    public interface ILocalHWKey
    {
        event EventHandler Click;

        void HWKeyPressDuration(int keypress_duration);
        void HWKeyEnable(bool enable);
        void HWKeySetId(int keyId);
        int HWKeyGetId();
    }
}
