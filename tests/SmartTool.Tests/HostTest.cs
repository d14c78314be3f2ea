using System;
using System.Globalization;
using System.IO;
using SmartTool.Host;
using Xunit;

// Xamarin.Forms keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartTool.Tests
{
    /// <summary>Starts the app on its home page, as the host does, with results read in a fixed culture.</summary>
    public abstract class HostTest : IDisposable
    {
        readonly TextWriter console = Console.Out;
        readonly StringWriter output = new StringWriter();
        protected readonly AppHost App;

        protected HostTest()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Console.SetOut(output);
            App = AppHost.Start();
        }

        /// <summary>What the app wrote as the phone's alerts, launcher and mail.</summary>
        protected string Output => output.ToString();

        public void Dispose() => Console.SetOut(console);
    }
}
