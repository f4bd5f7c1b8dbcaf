// Stand-in for Acr.UserDialogs (not served by NuGet): each dialog stays in UserDialogs.Open until the console screen
// or a test answers it; toasts and loading are written to the console and recorded.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum DialogKind { Alert, Confirm, ActionSheet, Prompt, Progress }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new ConsoleUserDialogs();

        /// <summary>The dialogs now shown, oldest first; lock it to enumerate from another thread.</summary>
        public static ObservableCollection<Dialog> Open { get; } = new ObservableCollection<Dialog>();

        /// <summary>Every toast text shown, in order; lock it to enumerate from another thread.</summary>
        public static List<string> Toasts { get; } = new List<string>();

        /// <summary>The title of the loading indicator while it shows, else null.</summary>
        public static string Loading { get; internal set; }

        internal static Dialog Add(Dialog dialog)
        {
            lock (Open)
            {
                Open.Add(dialog);
            }
            return dialog;
        }

        internal static bool Close(Dialog dialog)
        {
            lock (Open)
            {
                return Open.Remove(dialog);
            }
        }

        internal static Task<T> Show<T>(DialogKind kind, string title, string message, IEnumerable<string> options, Func<string, T> result, CancellationToken? cancelToken)
        {
            var tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            var dialog = Add(new Dialog(kind, title, message, options, answer => tcs.TrySetResult(result(answer))));
            cancelToken?.Register(() =>
            {
                if (Close(dialog))
                {
                    tcs.TrySetCanceled();
                }
            });
            return tcs.Task;
        }
    }

    public class Dialog
    {
        private readonly Action<string> _answer;

        internal Dialog(DialogKind kind, string title, string message, IEnumerable<string> options, Action<string> answer)
        {
            Kind = kind;
            Title = title;
            Message = message;
            Options = options.ToList();
            _answer = answer;
        }

        public DialogKind Kind { get; }
        public string Title { get; internal set; }
        public string Message { get; }
        public IReadOnlyList<string> Options { get; }

        /// <summary>
        /// Closes the dialog with one of its options. A prompt takes any text: its OK text keeps the given text,
        /// its cancel text cancels, any other text is typed in and confirmed.
        /// </summary>
        public void Answer(string answer)
        {
            if (Kind != DialogKind.Prompt && !Options.Contains(answer))
            {
                throw new ArgumentException($"'{answer}' is not an option of this dialog");
            }
            if (UserDialogs.Close(this))
            {
                _answer(answer);
            }
        }
    }

    internal class ConsoleUserDialogs : IUserDialogs
    {
        public Task AlertAsync(string message, string title, string okText, CancellationToken? cancelToken)
            => AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText ?? "OK" }, cancelToken);

        public Task AlertAsync(AlertConfig config, CancellationToken? cancelToken)
            => UserDialogs.Show(DialogKind.Alert, config.Title, config.Message, new[] { config.OkText }, _ => true, cancelToken);

        public Task<bool> ConfirmAsync(string message, string title, string okText, string cancelText, CancellationToken? cancelToken)
            => ConfirmAsync(new ConfirmConfig { Message = message, Title = title, OkText = okText ?? "OK", CancelText = cancelText ?? "Cancel" }, cancelToken);

        public Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken)
            => UserDialogs.Show(DialogKind.Confirm, config.Title, config.Message, new[] { config.OkText, config.CancelText }, a => a == config.OkText, cancelToken);

        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken, params string[] buttons)
            => UserDialogs.Show(DialogKind.ActionSheet, title, null, buttons.Concat(new[] { destructive, cancel }).Where(o => o != null), a => a, cancelToken);

        public IDisposable ActionSheet(ActionSheetConfig config)
        {
            var options = config.Options.Concat(new[] { config.Cancel }).Where(o => o != null).ToList();
            var dialog = UserDialogs.Add(new Dialog(DialogKind.ActionSheet, config.Title, null, options.Select(o => o.Text),
                a => options.First(o => o.Text == a).Action?.Invoke()));
            return new DialogHandle(dialog);
        }

        public Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken)
            => UserDialogs.Show(DialogKind.Prompt, null, config.Message, new[] { config.OkText, config.CancelText }, a =>
            {
                if (a == config.CancelText)
                {
                    return new PromptResult(false, config.Text);
                }
                var text = a == config.OkText ? config.Text : a;
                // An answer longer than MaxLength is cut to that length here, while the library
                // limits typing in the field.
                return new PromptResult(true, config.MaxLength < text?.Length ? text.Substring(0, config.MaxLength.Value) : text);
            }, cancelToken);

        public void ShowLoading(string title, MaskType? maskType)
        {
            UserDialogs.Loading = title ?? ProgressDialogConfig.DefaultTitle;
            Console.WriteLine("loading: " + UserDialogs.Loading);
        }

        public void HideLoading()
        {
            UserDialogs.Loading = null;
            Console.WriteLine("loading hidden");
        }

        public IProgressDialog Progress(ProgressDialogConfig config)
        {
            // IsDeterministic and MaskType are ignored in this stub; the library uses them when it
            // shows the progress dialog.
            var dialog = new Dialog(DialogKind.Progress, config.Title, null, config.OnCancel == null ? new string[0] : new[] { config.CancelText },
                _ => config.OnCancel());
            if (config.AutoShow)
            {
                UserDialogs.Add(dialog);
            }
            return new DialogHandle(dialog);
        }

        public IDisposable Toast(ToastConfig config)
        {
            lock (UserDialogs.Toasts)
            {
                UserDialogs.Toasts.Add(config.Message);
            }
            Console.WriteLine("toast: " + config.Message);
            return new DialogHandle(null);
        }
    }

    /// <summary>A shown dialog; hiding or disposing closes it unanswered.</summary>
    internal class DialogHandle : IProgressDialog
    {
        private readonly Dialog _dialog;

        public DialogHandle(Dialog dialog)
        {
            _dialog = dialog;
        }

        public string Title
        {
            get => _dialog.Title;
            set => _dialog.Title = value;
        }

        public void Hide()
        {
            if (_dialog != null)
            {
                UserDialogs.Close(_dialog);
            }
        }

        public void Dispose() => Hide();
    }
}
