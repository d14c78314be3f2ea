using System;
using System.Globalization;
using System.IO;
using System.Linq;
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

        /// <summary>Types each "txtName=text" pair into its Entry and sets any other "name=value" pair.</summary>
        protected void Fill(string inputs)
        {
            foreach (var pair in inputs.Split(';'))
            {
                var name = pair.Split('=')[0];
                var value = pair.Substring(name.Length + 1);
                App.Do((name.StartsWith("txt") ? "type " : "set ") + name + " " + value);
            }
        }

        /// <summary>The "name=text" pairs of the views named in expected, written as expected is.</summary>
        protected string Read(string expected) =>
            string.Join(";", expected.Split(';').Select(pair => pair.Split('=')[0]).Select(name => name + "=" + App.Text(name)));

        public void Dispose() => Console.SetOut(console);
    }
}
