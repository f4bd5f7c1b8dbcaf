/*
 * Shows and hides the loading spinner only while the app is in the foreground, and the static
 * isLoading flag keeps at most one spinner shown. The first ShowLoadingSpinner call creates a
 * helper and registers hide and show callbacks with it. Later calls do nothing until
 * HideLoadingSpinner disposes the helper.
 */
using System.Reactive;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SmartApp.Common;

namespace SmartApp.Utility.UserDialogsEx {
    public static class LoadingEx {
        /// <summary>
        /// Static, so it is shared by every IUserDialogs instance passed in.
        /// </summary>
        private static bool isLoading = false;
        private static UserDialogExHelper userDialogExHelper;

        private static void ShowLoading(IUserDialogs userDialogs, string title, MaskType? maskType) {
            if (!isLoading) {
                userDialogs.ShowLoading(title, maskType);
                isLoading = true;
            }
        }

        private static void HideLoading(IUserDialogs userDialogs) {
            if (isLoading) {
                userDialogs.HideLoading();
                isLoading = false;
            }
        }

        public static async Task ShowLoadingSpinner(
            this IUserDialogs userDialogs,
            string title = null, 
            MaskType? maskType = null) {
            var backgroundState = DI.Get<IBackgroundState>();
            // Nothing is shown in the background, and no helper is created there.
            if (backgroundState.GetState() != EBackgroundState.Foreground) {
                return;
            }
            
            if (userDialogExHelper == null) {
                userDialogExHelper = new UserDialogExHelper(backgroundState);
                // The title and mask type of this first call are captured in the show callback and
                // kept until the helper is disposed.
                await userDialogExHelper.Register(() => HideLoading(userDialogs), () => ShowLoading(userDialogs, title, maskType));
            }
        }

        public static void HideLoadingSpinner(this IUserDialogs userDialogs) {
            if (userDialogExHelper != null) {
                userDialogExHelper.Dispose();
                userDialogExHelper = null;
            }      
            HideLoading(userDialogs); // Always hide here, it's used for fail-safe
        }
    }
}
