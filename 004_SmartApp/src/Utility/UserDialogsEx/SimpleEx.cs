using Acr.UserDialogs;
using SmartApp.Resources;

namespace SmartApp.Utility.UserDialogsEx
{
    public static class SimpleEx
    {
        /// <summary>
        /// Shows a message with only an OK button, without waiting for it to be closed.
        /// </summary>
        public static void ShowSimple(this IUserDialogs userDialogs, string message)
        {
            userDialogs.AlertAsync(message, null, Strings.oke_button, null);
        }
    }
}
