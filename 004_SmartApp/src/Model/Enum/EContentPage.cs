/*
 * Main content pages numbered from 0; each EnumMember gives the page's serialized camelCase name.
 */
using System.Runtime.Serialization;

namespace SmartApp.Model.Enum
{
    public enum EContentPage
    {
        [EnumMember(Value = "responderPage")]
        ResponderPage = 0,
        [EnumMember(Value = "friendsPage")]
        FriendsPage,
        [EnumMember(Value = "observerPage")]
        ObserverPage,
        [EnumMember(Value = "inboxPage")]
        InboxPage,
        [EnumMember(Value = "alarmPage")]
        AlarmPage
    }

}
