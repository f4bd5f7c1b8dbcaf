/*
 * Fallback alert for JSON whose type AlertConverter does not recognize; it shows the
 * upgrade-needed message in the Status category.
 */
using System;
using Newtonsoft.Json.Linq;
using SmartApp.Resources;

namespace SmartApp.Model.Alert
{
    internal class UnknownTypeAlert : Alert
    {
        public override AlertCategory Category => AlertCategory.Status;
        
        public override string Message => Strings.message_upgrade_needed;

        public override string SubMessage => null;
        
        public override bool ShowInboxIcon => false;
        
        /// <summary>
        /// Reading Type throws NotSupportedException, so any code that reads Type must not receive
        /// this class.
        /// </summary>
        public override string Type => throw new NotSupportedException("Cannot get type of UnknownTypeAlert");
    }
}
