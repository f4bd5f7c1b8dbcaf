// Stand-in for Xamarin.Forms' Android platform setup (Forms.Init): Device.PlatformServices with one main thread and its
// work queue, timers, the animation ticker, named sizes, Device.Info and the ISystemResourcesProvider.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reactive.Concurrency;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Forms.Headless
{
    public static class HeadlessPlatform
    {
        private static MainLoop _loop;
        private static Timer _sync;

        /// <summary>The screen size in device-independent units, as an Android phone reports it.</summary>
        public static Size ScreenSize { get; } = new Size(360, 800);

        /// <summary>An IScheduler on the main loop, for RxApp.MainThreadScheduler; it always posts, as Android's HandlerScheduler does.</summary>
        public static IScheduler MainThreadScheduler { get; private set; }

        public static bool IsMainThread => _loop != null && Thread.CurrentThread == _loop.Thread;

        /// <summary>Sets up Forms on this process once: the main loop, the platform services, Device.Info and system resources.</summary>
        public static void Init()
        {
            if (_loop != null)
            {
                return;
            }
            _loop = new MainLoop();
            MainThreadScheduler = new SynchronizationContextScheduler(_loop, true);
            Device.PlatformServices = new PlatformServices();
            Device.Info = new HeadlessDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            // A renderer reacts to page changes after the work that made them; the tick catches changes made off the loop.
            _sync = new Timer(_ => _loop.Post(_ => { }, null), null, 100, 100);
        }

        public static void Post(Action action) => _loop.Post(_ => action(), null);

        /// <summary>Runs the function on the main loop (inline when already there), waits for it and rethrows its exception.</summary>
        public static T RunOnMain<T>(Func<T> func) => IsMainThread ? func() : Device.InvokeOnMainThreadAsync(func).GetAwaiter().GetResult();

        public static void RunOnMain(Action action) => RunOnMain(() =>
        {
            action();
            return true;
        });

        public static Task RunOnMainAsync(Func<Task> func) => Device.InvokeOnMainThreadAsync(func);

        private sealed class MainLoop : SynchronizationContext
        {
            private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

            public MainLoop()
            {
                Thread = new Thread(Run) { IsBackground = true, Name = "main" };
                Thread.Start();
            }

            public Thread Thread { get; }

            public override void Post(SendOrPostCallback d, object state) => _queue.Add(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => RunOnMain(() => d(state));

            public override SynchronizationContext CreateCopy() => this;

            private void Run()
            {
                SetSynchronizationContext(this);
                foreach (var action in _queue.GetConsumingEnumerable())
                {
                    Execute(action);
                    if (_queue.Count == 0)
                    {
                        Execute(Presenter.Sync);
                    }
                }
            }

            /// <summary>
            /// Logs the exception and keeps the loop running, whereas an unhandled exception on
            /// Android's main thread ends the app.
            /// </summary>
            private static void Execute(Action action)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("unhandled exception on the main thread: " + e);
                }
            }
        }

        private sealed class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => !IsMainThread;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Always Light here; on Android it follows the system's dark theme setting.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => Post(action);

            public Ticker CreateTicker() => new HeadlessTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) => string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));

            // Android's sizes in sp.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
            {
                NamedSize.Micro => 10,
                NamedSize.Medium => 17,
                NamedSize.Large => 22,
                NamedSize.Body => 16,
                NamedSize.Header => 96,
                NamedSize.Title => 24,
                NamedSize.Subtitle => 16,
                NamedSize.Caption => 12,
                _ => 14,
            };

            public Color GetNamedColor(string name) => Color.Default;

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);

            /// <summary>
            /// Throws here, while Forms on Android returns the app's isolated storage.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            /// <summary>
            /// Only prints the URI; Forms on Android starts an activity to open it.
            /// </summary>
            public void OpenUriAction(Uri uri) => Console.WriteLine("open uri: " + uri);

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => Post(() =>
                {
                    if (!callback())
                    {
                        timer.Dispose();
                    }
                }), null, interval, interval);
            }

            public void QuitApplication() => Environment.Exit(0);

            // No native views measure here: a view asks for what it requests, else a line of its text.
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                var width = view.WidthRequest >= 0 ? view.WidthRequest : Math.Min(widthConstraint, ScreenSize.Width);
                var height = view.HeightRequest >= 0 ? view.HeightRequest : 40;
                return new SizeRequest(new Size(width, Math.Min(height, heightConstraint)));
            }
        }

        private sealed class HeadlessTicker : Ticker
        {
            private Timer _timer;

            protected override void EnableTimer() => _timer = new Timer(_ => Post(() => SendSignals()), null, 16, 16);

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private sealed class HeadlessDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(ScreenSize.Width * ScalingFactor, ScreenSize.Height * ScalingFactor);

            public override Size ScaledScreenSize => ScreenSize;

            /// <summary>
            /// Fixed at 3, so PixelScreenSize is 1080 by 2400; on Android the factor is the
            /// display's density.
            /// </summary>
            public override double ScalingFactor => 3;
        }

        private sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                var resources = new ResourceDictionary();
                foreach (var (key, size) in new[] { (Device.Styles.TitleStyleKey, NamedSize.Title), (Device.Styles.SubtitleStyleKey, NamedSize.Subtitle),
                    (Device.Styles.BodyStyleKey, NamedSize.Body), (Device.Styles.CaptionStyleKey, NamedSize.Caption),
                    (Device.Styles.ListItemTextStyleKey, NamedSize.Default), (Device.Styles.ListItemDetailTextStyleKey, NamedSize.Small) })
                {
                    var style = new Style(typeof(Label));
                    style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(size, typeof(Label)) });
                    resources[key] = style;
                }
                return resources;
            }
        }
    }
}
