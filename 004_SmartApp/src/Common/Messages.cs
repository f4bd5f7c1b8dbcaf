/*
 * Hands incoming JSON messages that carry a "type" field to every registered listener in turn,
 * passing along the type, the full payload and the notification presentation flags. Listeners
 * register and unregister through the subscriber methods.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SmartApp.Common
{
    public class Messages
    {
        /// <summary>
        /// Each value is a single bit, so options can be OR-combined, for example Sound | Alert is
        /// 6.
        /// </summary>
        public enum NotificationPresentationOptions : ulong
        {
            None = 0b0_000,
            Badge = 0b0_001,
            Sound = 0b0_010,
            Alert = 0b0_100,
            List = 0b1_000,
            Banner = 0b10_000
        }

        public interface IMessageListener
        {
            Task OnMessage(string type, JObject json, NotificationPresentationOptions notificationPresentationOptions);
        }

        /// <summary>
        /// A plain list with no locking: OnMessageReceived loops over a copy, so subscribers may be
        /// added or removed while it is looping.
        /// </summary>
        private readonly IList<IMessageListener> listeners = new List<IMessageListener>();
        /// <summary>
        /// Registering the same listener twice has no effect, because Contains is checked first.
        /// </summary>
        public void AddSubscriber(IMessageListener listener)
        {
            if (!listeners.Contains(listener))
            {
                listeners.Add(listener);
                Logger.D("MESSAGES", $"Adding subscriber: {listener.GetType().Name}");
            }
        }
        public void RemoveSubscriber(IMessageListener listener)
        {
            if (listeners.Contains(listener))
            {
                listeners.Remove(listener);
                Logger.D("MESSAGES", $"Removing subscriber: {listener.GetType().Name}");
            }
        }

        /// <summary>
        /// Messages without a "type" field are dropped without notice. Listeners are awaited one
        /// after another in registration order, so a slow listener delays the rest, and an
        /// exception stops the later ones from running.
        /// </summary>
        public async Task OnMessageReceived(JObject data, NotificationPresentationOptions notificationPresentationOptions)
        {
            if (data.TryGetValue("type", out var typeToken))
            {
                var type = typeToken.ToObject<string>();
                Logger.D("MESSAGES", $"Received: {type}");

                foreach (var listener in new List<IMessageListener>(listeners))
                {
                    await listener.OnMessage(type, data, notificationPresentationOptions);
                }
            }
        }
    }
}
