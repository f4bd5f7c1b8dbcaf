// Stand-in for Acr.UserDialogs (not served by NuGet): the configs, results and enums 004 uses.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum MaskType { Black }

    /// <summary>
    /// Only two input types here; the library's enum also has others such as Email and Number.
    /// </summary>
    public enum InputType { Default, Password }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "OK";
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = "OK";
        public string CancelText { get; set; } = "Cancel";
    }

    public class PromptConfig
    {
        public string Message { get; set; }
        public string Text { get; set; }
        public string OkText { get; set; } = "OK";
        public string CancelText { get; set; } = "Cancel";
        public InputType InputType { get; set; }
        public int? MaxLength { get; set; }
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Text = text;
        }

        public bool Ok { get; }
        public string Text { get; }
        public string Value => Text;
    }

    public class ActionSheetOption
    {
        public ActionSheetOption(string text, Action action)
        {
            Text = text;
            Action = action;
        }

        public string Text { get; }
        public Action Action { get; }
    }

    public class ActionSheetConfig
    {
        public string Title { get; set; }
        public IList<ActionSheetOption> Options { get; set; } = new List<ActionSheetOption>();
        public ActionSheetOption Cancel { get; set; }
    }

    public class ProgressDialogConfig
    {
        public static string DefaultTitle { get; set; } = "Loading";
        public static string DefaultCancelText { get; set; } = "Cancel";
        public static MaskType DefaultMaskType { get; set; } = MaskType.Black;

        public string Title { get; set; } = DefaultTitle;
        public bool AutoShow { get; set; } = true;
        public string CancelText { get; set; } = DefaultCancelText;
        public MaskType MaskType { get; set; } = DefaultMaskType;
        public bool IsDeterministic { get; set; }
        public Action OnCancel { get; set; }

        public ProgressDialogConfig SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public ProgressDialogConfig SetCancel(string cancelText, Action onCancel)
        {
            CancelText = cancelText;
            OnCancel = onCancel;
            return this;
        }
    }

    public class ToastConfig
    {
        public static TimeSpan DefaultDuration { get; set; } = TimeSpan.FromSeconds(3);

        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; }
        public TimeSpan Duration { get; set; } = DefaultDuration;
    }

    public interface IProgressDialog : IDisposable
    {
        string Title { get; set; }
        void Hide();
    }

    public interface IUserDialogs
    {
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);
        IDisposable ActionSheet(ActionSheetConfig config);
        Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
        IProgressDialog Progress(ProgressDialogConfig config);
        IDisposable Toast(ToastConfig config);
    }
}
