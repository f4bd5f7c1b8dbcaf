/*
 * Plain text alert whose message is its Text field; it is in the Text category, with no submessage
 * and no inbox icon.
 */
using SmartApp.Resources;
using Newtonsoft.Json;

namespace SmartApp.Model.Alert
{
    internal class TextAlert : Alert
    {
        public const string JsonType = "text";

        public override AlertCategory Category => AlertCategory.Text;
        
        [JsonProperty] public string Text { get; set; }

        public override string Message => Text;

        public override string SubMessage => null;
        
        public override bool ShowInboxIcon => false;
        
        public override string Type => JsonType;
    }
}
