/*
 * Adds awaitable action sheets on top of the callback-based ActionSheet: each option's callback
 * completes a task with its item, and Cancel completes it with default(T).
 */
using Acr.UserDialogs;

using SmartApp.Resources;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SmartApp.Utility.UserDialogsEx
{
    public static class UserDialogsEx
    {
        public static Task<T> ActionSheetAsync<T>(this IUserDialogs userDialogs, string title, IEnumerable<T> items, Func<T, string> toString = null)
        {
            if (toString is null)
            {
                toString = item => item.ToString();
            }

            var tcs = new TaskCompletionSource<T>();

            userDialogs.ActionSheet(new ActionSheetConfig
            {
                Title = title,
                Options = items.Select(item => new ActionSheetOption(toString(item), () => tcs.TrySetResult(item))).ToList(),
                Cancel = new ActionSheetOption(Strings.cancel, () => tcs.TrySetResult(default))
            });

            return tcs.Task;
        }

        public static Task<bool?> YesNo(this IUserDialogs userDialogs, string title)
        {
            // T is bool?, so the result is true for yes, false for no and null on cancel rather
            // than false.
            return userDialogs.ActionSheetAsync(title, new List<bool?>() { true, false }, (b) => (bool)b ? Strings.yes_button : Strings.no_button);
        }
    }
}
