/*
 * Empty class whose constructor does nothing; it holds no state or subscriptions.
 */
using System.Reactive.Linq;
using SmartApp.Common;
using SmartApp.Model.Enum;
using SmartApp.State;
using SmartApp.Utility;

namespace SmartApp.Logic
{
    public class Charging
    {

        public Charging()
        {

        }
    }
}
