/*
 * Buffered logout message with no payload beyond the base fields; read back for JSON type
 * "logout".
 */
using Newtonsoft.Json;
using SmartApp.Model.Enum;

namespace SmartApp.Model.BufferMessage
{
    public class LogoutBufferMessage : BufferMessage
    {
        public const string JsonType = "logout";

        public override EMessageType MessageType => EMessageType.Logout;

        public override string Type => JsonType;
    }
}
