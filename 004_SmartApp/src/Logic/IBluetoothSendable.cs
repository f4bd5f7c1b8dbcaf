/*
 * Outgoing Bluetooth message contract: type, information bytes, alert code, options and a
 * firmware-upload flag.
 */
namespace SmartApp.Logic
{
    public interface IBluetoothSendable
    {
        byte getMessageType();

        byte[] getInformationField();

        byte getAlertCode();

        byte getMessageOptions();

        bool canBeSentDuringFirmwareUpload();
    }
}
