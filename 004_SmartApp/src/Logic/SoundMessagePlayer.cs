/*
 * Plays the sound named in incoming "sound" messages. The constructor registers the instance as a
 * subscriber of Messages. OnMessage ignores other message types and any message whose presentation
 * options lack the Sound flag, and plays the named sound in receiver mode.
 */
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SmartApp.Common;
using static SmartApp.Common.Messages;
using SmartApp.Model;
using SmartApp.Model.Enum;
using SmartApp.State;
using SmartApp.Utility;

namespace SmartApp.Logic
{
    public class SoundMessagePlayer : IMessageListener
    {
        private readonly Alerts _alerts;
        private readonly Messages _messages;

        public SoundMessagePlayer(Alerts alerts, Messages messages)
        {
            _messages = messages;
            _alerts = alerts;

            _messages.AddSubscriber(this);
        }
        
        public async Task OnMessage(string type, JObject json, NotificationPresentationOptions notificationPresentationOptions)
        {
            // Both conditions must hold. The method contains no await, so the returned task
            // completes synchronously.
            if (type == "sound" && notificationPresentationOptions.HasFlag(NotificationPresentationOptions.Sound))
            {
                var sound = json["sound"].ToObject<string>();
                Logger.D("SOUNDMESSAGEPLAYER", "Start play sound: "+sound);
                _alerts.PlaySound(sound, NotificationMode.Mode.Receiver, true);
            }
        }
    }
}
