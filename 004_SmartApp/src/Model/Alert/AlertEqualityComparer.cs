/*
 * Compares alerts by value: first the shared alert fields, then the fields of the concrete
 * subclass. Equals requires both alerts to be non-null and of the same runtime type name, so two
 * null references compare unequal. Subclasses without a branch of their own, such as
 * ResponderAcceptedAlert and UnknownTypeAlert, are compared on the shared fields only. GetHashCode
 * mixes the same fields in the same grouping, so alerts that Equals accepts hash alike.
 */
using System.Collections.Generic;

namespace SmartApp.Model.Alert
{
    public class AlertEqualityComparer : IEqualityComparer<Alert>
    {
        public bool Equals(Alert x, Alert y)
        {
            // Stops at the first differing field. The subclass checks below run only when all of
            // these match.
            var equals = x != null &&
                   y != null &&
                   // ReSharper disable once PossibleNullReferenceException
                   x.GetType().Name == y.GetType().Name &&
                   x.Id == y.Id &&
                   x.Subject == y.Subject &&
                   x.SubjectId == y.SubjectId &&
                   x.Timestamp == y.Timestamp &&
                   x.Sound == y.Sound;
            if (equals)
            {
                // The type-name check above already makes both sides the same class, so each
                // branch tests x and y together.
                if (x is AlarmAlert xAlarm && y is AlarmAlert yAlarm)
                {
                    equals = equals &&
                             xAlarm.AlarmType == yAlarm.AlarmType &&
                             xAlarm.State == yAlarm.State &&
                             xAlarm.ResolvedBy == yAlarm.ResolvedBy &&
                             xAlarm.ResolvedById == yAlarm.ResolvedById &&
                             xAlarm.ShortMessage == yAlarm.ShortMessage &&
                             xAlarm.Category == yAlarm.Category &&
                             xAlarm.ShowInboxIcon == yAlarm.ShowInboxIcon &&
                             xAlarm.Message == yAlarm.Message;

                    // Outgoing alarms add their status and incoming ones their alarm id; other
                    // AlarmAlert types add nothing more.
                    if (x is OutgoingAlarmAlert xOutgoing && y is OutgoingAlarmAlert yOutgoing)
                    {
                        equals = equals && xOutgoing.OutgoingStatus == yOutgoing.OutgoingStatus;
                    }
                    else if (x is IncomingAlarmAlert xIncoming && y is IncomingAlarmAlert yIncoming)
                    {
                        equals = equals && xIncoming.AlarmId == yIncoming.AlarmId;
                    }
                }
                else if (x is LocationAlert xLocation && y is LocationAlert yLocation)
                {
                    equals = equals &&
                             xLocation.Event == yLocation.Event &&
                             xLocation.Location == yLocation.Location &&
                             xLocation.Message == yLocation.Message;
                }
                else if (x is StatusAlert xStatus && y is StatusAlert yStatus)
                {
                    equals = equals && xStatus.Message == yStatus.Message;
                }
                else if (x is TextAlert xText && y is TextAlert yText)
                {
                    equals = equals && xText.Text == yText.Text;
                }
            }
            return equals;
        }

        /// <summary>
        /// Starts from a fixed seed. For each field it multiplies by a constant and XORs in the
        /// field's hash, with null references contributing 0. The arithmetic wraps on overflow in
        /// the default unchecked context.
        /// </summary>
        public int GetHashCode(Alert x)
        {
            var hash = -2128830993;
            hash = hash * 16777619 ^ (x.Id?.GetHashCode() ?? 0);
            hash = hash * 16777619 ^ (x.Subject?.GetHashCode() ?? 0);
            hash = hash * 16777619 ^ x.SubjectId.GetHashCode();
            hash = hash * 16777619 ^ x.Timestamp.GetHashCode();
            hash = hash * 16777619 ^ (x.Sound?.GetHashCode() ?? 0);
            
            // These branches mirror those in Equals, including which subclass fields are added.
            if (x is AlarmAlert xAlarm)
            {
                hash = hash * 16777619 ^ xAlarm.AlarmType.GetHashCode();
                hash = hash * 16777619 ^ xAlarm.State.GetHashCode();
                hash = hash * 16777619 ^ (xAlarm.ResolvedBy?.GetHashCode() ?? 0);
                hash = hash * 16777619 ^ (xAlarm.ResolvedById?.GetHashCode() ?? 0);
                hash = hash * 16777619 ^ (xAlarm.ShortMessage?.GetHashCode() ?? 0);
                hash = hash * 16777619 ^ xAlarm.Category.GetHashCode();
                hash = hash * 16777619 ^ xAlarm.ShowInboxIcon.GetHashCode();
                hash = hash * 16777619 ^ (xAlarm.Message?.GetHashCode() ?? 0);
                
                if (x is OutgoingAlarmAlert xOutgoing)
                {
                    hash = hash * 16777619 ^ (xOutgoing.OutgoingStatus?.GetHashCode() ?? 0);
                } else if (x is IncomingAlarmAlert xIncoming)
                {
                    hash = hash * 16777619 ^ xIncoming.AlarmId.GetHashCode();
                }
            }
            else if (x is LocationAlert xLocation)
            {
                hash = hash * 16777619 ^ (xLocation.Event?.GetHashCode() ?? 0);
                hash = hash * 16777619 ^ (xLocation.Location?.GetHashCode() ?? 0);
                hash = hash * 16777619 ^ (xLocation.Message?.GetHashCode() ?? 0);
            }
            else if (x is StatusAlert xStatus)
            {
                hash = hash * 16777619 ^ (xStatus.Message?.GetHashCode() ?? 0);
            }
            else if (x is TextAlert xText)
            {
                hash = hash * 16777619 ^ (xText.Text?.GetHashCode() ?? 0);
            }
            return hash;
        }
    }
}
