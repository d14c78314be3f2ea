// Stand-in for Xamarin.Forms' Android platform and for the phone: platform services without a screen
// (a main loop of the host's own, a ticker that lets animations finish at once, a plain fixed native
// size), the display of a 1080 x 1920 phone at density 2.625, and the device helper of the Android head.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SmartTool.Helper;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SmartTool.Host
{
    /// <summary>The host's main loop: posted actions and timers run when it is pumped.</summary>
    class MainLoop : SynchronizationContext
    {
        readonly Queue<Action> posted = new Queue<Action>();
        readonly List<(DateTime Due, TimeSpan Interval, Func<bool> Callback)> timers = new List<(DateTime, TimeSpan, Func<bool>)>();

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => d(state);

        public void Enqueue(Action action)
        {
            lock (posted)
                posted.Enqueue(action);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (posted)
                timers.Add((DateTime.UtcNow + interval, interval, callback));
        }

        /// <summary>Runs what is posted and the timers that are due, until nothing is left to run.</summary>
        public void Pump()
        {
            for (int round = 0; round < 10000; round++)
            {
                Action next = null;
                lock (posted)
                {
                    if (posted.Count > 0)
                        next = posted.Dequeue();
                    else
                    {
                        int i = timers.FindIndex(t => t.Due <= DateTime.UtcNow);
                        if (i < 0)
                            return;
                        var timer = timers[i];
                        timers.RemoveAt(i);
                        next = () =>
                        {
                            if (timer.Callback())
                                StartTimer(timer.Interval, timer.Callback);
                        };
                    }
                }
                try
                {
                    next();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
            }
        }
    }

    class HostTicker : Ticker
    {
        public override bool SystemEnabled => false;

        protected override void EnableTimer()
        {
        }

        protected override void DisableTimer()
        {
        }
    }

    class HostPlatformServices : IPlatformServices
    {
        readonly MainLoop loop;

        public HostPlatformServices(MainLoop loop) => this.loop = loop;

        /// <summary>
        /// Always false here, whereas the Android platform reports true on any thread other than
        /// the UI thread.
        /// </summary>
        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => loop.Enqueue(action);

        public Ticker CreateTicker() => new HostTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public Color GetNamedColor(string name) => Color.Default;

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 18;
                case NamedSize.Large: return 22;
                default: return 16;
            }
        }

        /// <summary>
        /// Every view measures 100 x 40 here, whatever its content and constraints, while the
        /// Android platform measures the native control.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));

        /// <summary>
        /// Gives a null stream instead of downloading the URI as the Android platform does.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);

        /// <summary>
        /// Throws here, while the Android platform gives the app's isolated storage.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        /// <summary>
        /// Writes the URI to standard output instead of opening it in an Android activity.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine("open: " + uri);

        public void QuitApplication()
        {
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback) => loop.StartTimer(interval, callback);
    }

    class HostDeviceInfo : DeviceInfo
    {
        static DisplayInfo Display => DeviceDisplay.MainDisplayInfo;

        public override Size PixelScreenSize => new Size(Display.Width, Display.Height);

        public override Size ScaledScreenSize => new Size(Math.Floor(Display.Width / Display.Density), Math.Floor(Display.Height / Display.Density));

        public override double ScalingFactor => Display.Density;
    }

    class HostResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>The Android head's device helper: there is no camera here.</summary>
    class HostDeviceHelper : IDeviceHelper
    {
        public void ShowCamera()
        {
        }

        /// <summary>The display's height in centimetres, or in inches when isCMunit is false.</summary>
        public double GetHeight(bool isCMunit)
        {
            double inches = DeviceDisplay.MainDisplayInfo.Height / (160 * DeviceDisplay.MainDisplayInfo.Density);
            return isCMunit ? inches * 2.54 : inches;
        }

        public bool CameraPermission() => false;
    }
}
