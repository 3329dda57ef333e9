// Stand-in for the phone's Xamarin.Forms platform (what Forms.Init does on Android): platform
// services, device info and system resources, with one main loop on the console thread that runs
// everything sent to the main thread, timers and animation ticks. What that work throws is handed to
// UnhandledExceptionRaiser, as Android hands it to AndroidEnvironment.UnhandledExceptionRaiser.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Device
{
    public static class DeviceHost
    {
        static readonly BlockingCollection<Action> _Queue = new BlockingCollection<Action>();
        static int _MainThreadId;

        /// <summary>Receives what the main loop throws, as AndroidEnvironment.UnhandledExceptionRaiser does on the phone.</summary>
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == _MainThreadId;

        /// <summary>Sets Xamarin.Forms' platform services to this machine, with the calling thread as the main thread.</summary>
        public static void Init()
        {
            _MainThreadId = Thread.CurrentThread.ManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new LoopSynchronizationContext());
            Xamarin.Forms.Device.PlatformServices = new PlatformServices();
            Xamarin.Forms.Device.Info = new ConsoleDeviceInfo();
            Xamarin.Forms.Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        public static void Post(Action action) => _Queue.Add(action);

        /// <summary>Runs queued work on the calling (main) thread until <paramref name="until"/> holds.</summary>
        public static void RunUntil(Func<bool> until, TimeSpan? idle = null, Action onIdle = null)
        {
            while (!until())
            {
                if (_Queue.TryTake(out var action, idle ?? TimeSpan.FromMilliseconds(50)))
                {
                    try { action(); }
                    catch (Exception e)
                    {
                        UnhandledExceptionRaiser?.Invoke(null, new RaiseThrowableEventArgs(e));
                        Console.WriteLine("! " + e.GetBaseException().Message);
                    }
                }
                else onIdle?.Invoke();
            }
        }

        /// <summary>Runs the loop until the task completes and returns its result.</summary>
        public static T Wait<T>(Task<T> task)
        {
            RunUntil(() => task.IsCompleted);
            return task.GetAwaiter().GetResult();
        }

        public static void Wait(Task task)
        {
            RunUntil(() => task.IsCompleted);
            task.GetAwaiter().GetResult();
        }

        public class RaiseThrowableEventArgs : EventArgs
        {
            public RaiseThrowableEventArgs(Exception exception) => Exception = exception;

            public Exception Exception { get; }
        }

        class LoopSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => DeviceHost.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread) d(state); else Xamarin.Forms.Device.InvokeOnMainThreadAsync(() => d(state)).Wait();
            }
            public override SynchronizationContext CreateCopy() => this;
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => !IsMainThread;
            /// <summary>
            /// Always Light in this stub, whereas Xamarin.Forms on Android reports the system's
            /// light or dark mode.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Xamarin.Forms.Device.Android;

            public void BeginInvokeOnMainThread(Action action) => Post(action);
            public Ticker CreateTicker() => new LoopTicker();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string GetHash(string input) => GetMD5Hash(input);
            public string GetMD5Hash(string input)
                => string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
                => size switch { NamedSize.Micro => 10, NamedSize.Small => 12, NamedSize.Large => 22, NamedSize.Title => 24, NamedSize.Header => 14, NamedSize.Subtitle => 16, NamedSize.Caption => 12, _ => 14 };
            public Color GetNamedColor(string name) => Color.Default;
            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using var client = new HttpClient();
                return new MemoryStream(await client.GetByteArrayAsync(uri, cancellationToken));
            }
            /// <summary>
            /// Throws here, while Xamarin.Forms on Android returns the app's isolated storage.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            /// <summary>
            /// Only prints the address, while on Android the platform opens it in another app.
            /// </summary>
            public void OpenUriAction(Uri uri) => Console.WriteLine("[open " + uri + "]");
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => Post(() => { if (!callback()) timer.Dispose(); }), null, interval, interval);
            }
            public void QuitApplication() => Environment.Exit(0);
            /// <summary>
            /// Every native view measures 100 by 20 here whatever the constraints, while Android
            /// measures the real native view.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
                => new SizeRequest(new Size(100, 20));
        }

        class LoopTicker : Ticker
        {
            Timer _Timer;
            protected override void EnableTimer()
                => _Timer = new Timer(_ => Post(() => SendSignals()), null, 16, 16);
            protected override void DisableTimer()
            {
                _Timer?.Dispose();
                _Timer = null;
            }
        }

        class ConsoleDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// Returns an empty dictionary, so the system styles Android supplies, such as
            /// Device.Styles.BodyStyle, are missing.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
