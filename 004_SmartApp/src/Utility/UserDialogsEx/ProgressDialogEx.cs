/*
 * Keeps one app-wide progress dialog in static fields and ties it to the foreground state. The
 * first CreateOrUpdateProgressDialog call registers a helper that hides and disposes the dialog
 * when the app leaves the foreground and recreates it from the captured config on return.
 * CleanUpProgressDialog ends that registration and hides the dialog, so the next call starts over.
 */
using Acr.UserDialogs;

using SmartApp.Common;
using SmartApp.Resources;

using System;
using System.Threading.Tasks;

namespace SmartApp.Utility.UserDialogsEx
{
    public static class ProgressDialogEx
    {
        private static IProgressDialog _progressDialog;
        private static UserDialogExHelper userDialogExHelper;

        /// <summary>
        /// Creates the dialog only if none exists, so repeated resume events don't stack dialogs.
        /// </summary>
        private static IProgressDialog ShowProgressDialog(IUserDialogs userDialogs, ProgressDialogConfig cnfg)
        {
            if (_progressDialog == null)
            {
                _progressDialog = userDialogs.Progress(cnfg);
            }
            return _progressDialog;
        }

        private static void HideProgressDialog(IProgressDialog progressDialog)
        {
            if (progressDialog != null)
            {
                progressDialog.Hide();
                progressDialog.Dispose();
                // Clearing the shared field lets the next resume or creation build a new dialog.
                _progressDialog = null;
            }
        }

        public static async Task<IProgressDialog> CreateOrUpdateProgressDialog(this IUserDialogs userDialogs, string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
        {
            ProgressDialogConfig cnfg = new ProgressDialogConfig
            {
                Title = title ?? ProgressDialogConfig.DefaultTitle,
                AutoShow = show,
                CancelText = cancelText ?? ProgressDialogConfig.DefaultCancelText,
                MaskType = maskType ?? ProgressDialogConfig.DefaultMaskType,
                IsDeterministic = false,
                OnCancel = onCancel
            };

            return await CreateOrUpdateProgressDialog(userDialogs, cnfg);
        }

        public static async Task<IProgressDialog> CreateOrUpdateProgressDialog(this IUserDialogs userDialogs, ProgressDialogConfig cnfg)
        {
            var backgroundState = DI.Get<Common.IBackgroundState>();
            // Outside the foreground nothing is registered and null is returned, so callers must
            // allow for null.
            if (backgroundState.GetState() != EBackgroundState.Foreground)
            {
                // Only foreground should create dialogs
                return null;
            }

            if (userDialogExHelper == null)
            {
                userDialogExHelper = new UserDialogExHelper(backgroundState);
                // The config is captured once here; while the helper exists, later calls return
                // the current dialog without using their arguments. The await returns after the
                // first background-state event has been handled.
                await userDialogExHelper.Register(() => HideProgressDialog(_progressDialog), () => ShowProgressDialog(userDialogs, cnfg));
            }

            return _progressDialog;
        }

        public static void CleanUpProgressDialog(this IUserDialogs userDialogs)
        {
            if (userDialogExHelper != null)
            {
                userDialogExHelper.Dispose();
                userDialogExHelper = null;
            }

            HideProgressDialog(_progressDialog);
        }
    }
}
