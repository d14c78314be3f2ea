// Stand-in for the Android head: starts `new App()` without a screen, shows its top page and relays
// commands as a finger and a keyboard would; the tests drive the app through this class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using SmartTool.Controls;
using SmartTool.Helper;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SmartTool.Host
{
    public class AppHost
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly MainLoop Loop = new MainLoop();
        static AppHost current;

        readonly Application app;
        readonly Dictionary<SKCanvasView, SKImage> painted = new Dictionary<SKCanvasView, SKImage>();
        Dictionary<object, string> names = new Dictionary<object, string>();
        Page shown;

        AppHost()
        {
            app = new App();
        }

        /// <summary>Starts the app and shows its home page.</summary>
        public static AppHost Start()
        {
            if (current == null)
            {
                Device.PlatformServices = new HostPlatformServices(Loop);
                Device.Info = new HostDeviceInfo();
                // The idiom is fixed to Phone, whereas on a device Xamarin.Forms reports the
                // device's real idiom.
                Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, HostResources>();
                DependencyService.RegisterSingleton<IDeviceHelper>(new HostDeviceHelper());
                // Every alert is written to the console and answered at once as if its accept
                // button were pressed, whereas on a device DisplayAlert waits for the user to
                // choose.
                MessagingCenter.Subscribe<Page, AlertArguments>(Loop, Page.AlertSignalName, (page, args) =>
                {
                    Console.WriteLine("alert: " + args.Title + ": " + args.Message);
                    args.SetResult(true);
                });
            }
            else
            {
                current.OnMain(() => current.shown?.SendDisappearing());
            }
            current = OnMainStatic(() => new AppHost());
            current.OnMain(current.Refresh);
            return current;
        }

        /// <summary>The page on screen.</summary>
        public Page Page => shown;

        /// <summary>Runs one command as a user would and returns the page as it then shows.</summary>
        public string Do(string command)
        {
            try
            {
                // A failing command is logged and swallowed, and the page is still refreshed and
                // printed; on Android an exception left unhandled in an event handler would end
                // the app.
                OnMain(() => Run(command.Trim()));
            }
            catch (Exception ex)
            {
                Console.WriteLine("error: " + ex.Message);
            }
            OnMain(Refresh);
            return Print();
        }

        /// <summary>The text of the Label, Entry or Button with that x:Name on the shown page.</summary>
        public string Text(string name)
        {
            switch (Find(name))
            {
                case Label label: return label.Text;
                case Entry entry: return entry.Text;
                case Button button: return button.Text;
                default: return null;
            }
        }

        /// <summary>Each row of that ListView as the texts of its template's labels.</summary>
        public IList<string[]> Rows(string listViewName)
        {
            var list = (ListView)Find(listViewName);
            return RowCells(list).Select(cell => Views(cell.View).OfType<Label>().Select(l => l.Text).ToArray()).ToList();
        }

        static T OnMainStatic<T>(Func<T> func)
        {
            var saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(Loop);
            try
            {
                T result = func();
                Loop.Pump();
                return result;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(saved);
            }
        }

        void OnMain(Action action) => OnMainStatic(() => { action(); return 0; });

        void Run(string command)
        {
            string[] words = command.Split(' ', 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "tap": Tap(arg); break;
                case "type":
                    {
                        string[] parts = arg.Split(' ', 2);
                        var entry = (Entry)Find(parts[0]) ?? throw new ArgumentException("no entry " + parts[0]);
                        ((IElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                        // The whole text is set in one assignment between focus and unfocus, so
                        // TextChanged fires once per command rather than once per keystroke, as
                        // typing on a device would cause.
                        entry.Text = parts.Length > 1 ? parts[1] : "";
                        ((IElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                        break;
                    }
                case "set": Set(arg); break;
                case "tilt":
                    {
                        double[] g = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, Inv)).ToArray();
                        Accelerometer.OnReadingChanged(new AccelerometerData(g[0], g[1], g[2]));
                        break;
                    }
                case "heading": Xamarin.Essentials.Compass.OnReadingChanged(new CompassData(double.Parse(arg, Inv))); break;
                case "back":
                    if (app.MainPage.Navigation.ModalStack.Count > 0)
                        app.MainPage.Navigation.PopModalAsync();
                    else
                        app.MainPage.Navigation.PopAsync();
                    break;
                case "snap":
                    {
                        string[] parts = arg.Split(' ', 2);
                        var canvas = (SKCanvasView)Find(parts[0]);
                        if (canvas == null || !painted.TryGetValue(canvas, out SKImage image))
                            throw new ArgumentException("nothing painted on " + parts[0]);
                        using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                        using (var file = File.Create(parts[1]))
                            data.SaveTo(file);
                        break;
                    }
                case "show": break;
                default: throw new ArgumentException("unknown command " + words[0]);
            }
        }

        void Tap(string target)
        {
            var views = Views(shown).ToList();
            object found = Find(target)
                ?? views.OfType<CardCtl>().FirstOrDefault(c => c.TitleText?.Trim() == target)
                ?? views.OfType<Button>().FirstOrDefault(b => b.Text == target)
                ?? (object)Toolbar().FirstOrDefault(t => t.Text == target)
                ?? views.OfType<Image>().FirstOrDefault(i => SourceName(i) == target);
            switch (found)
            {
                case Button button: ((IButtonController)button).SendClicked(); break;
                case ToolbarItem item: ((IMenuItemController)item).Activate(); break;
                case CardCtl card: TapView((View)card.Content); break;
                case TapGestureRecognizer tap: tap.SendTapped(views.First(v => v.GestureRecognizers.Contains(tap))); break;
                case View view: TapView(view); break;
                default: throw new ArgumentException("nothing to tap: " + target);
            }
        }

        static void TapView(View view)
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                tap.SendTapped(view);
        }

        void Set(string arg)
        {
            string[] parts = arg.Split(' ', 2);
            string value = parts.Length > 1 ? parts[1] : "";
            switch (Find(parts[0]))
            {
                case Slider slider: slider.Value = double.Parse(value, Inv); break;
                case Switch toggle: toggle.IsToggled = bool.Parse(value); break;
                case Picker picker: picker.SelectedIndex = picker.Items.IndexOf(value); break;
                case DatePicker date: date.Date = DateTime.ParseExact(value, "dd/MM/yyyy", Inv); break;
                case TimePicker time: time.Time = TimeSpan.ParseExact(value, "hh\\:mm", Inv); break;
                default: throw new ArgumentException("nothing to set: " + parts[0]);
            }
        }

        IEnumerable<ToolbarItem> Toolbar() => shown.ToolbarItems.Concat(app.MainPage.ToolbarItems);

        Page TopPage()
        {
            var modal = app.MainPage.Navigation.ModalStack;
            if (modal.Count > 0)
                return modal[modal.Count - 1];
            return app.MainPage is NavigationPage nav ? nav.CurrentPage : app.MainPage;
        }

        /// <summary>Shows the top page: enables and lays out every element of it, and sends it Appearing.</summary>
        void Refresh()
        {
            Page top = TopPage();
            bool changed = top != shown;
            if (changed)
            {
                shown?.SendDisappearing();
                shown = top;
            }
            names = new Dictionary<object, string>();
            foreach (Element element in Elements(shown))
            {
                if (NameScope.GetNameScope(element) is NameScope scope)
                {
                    var map = (Dictionary<string, object>)typeof(NameScope).GetField("_names", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scope);
                    foreach (var pair in map)
                        names.TryAdd(pair.Value, pair.Key);
                }
                // Here every visual element gets IsPlatformEnabled directly; on a device this flag
                // is set by the renderer attached to the element.
                if (element is VisualElement visual)
                    visual.IsPlatformEnabled = true;
                if (element is SKCanvasView canvas && !painted.ContainsKey(canvas))
                {
                    painted[canvas] = null;
                    canvas.PaintSurface += (s, e) =>
                    {
                        painted[canvas]?.Dispose();
                        painted[canvas] = e.Surface.Snapshot();
                    };
                }
            }
            // Pages are laid out in a fixed 411 by 731 area instead of the real screen's size.
            shown.Layout(new Rectangle(0, 0, 411, 731));
            foreach (Layout layout in Elements(shown).OfType<Layout>())
                layout.ForceLayout();
            if (changed)
                shown.SendAppearing();
        }

        object Find(string name) => names.FirstOrDefault(pair => pair.Value == name).Key;

        /// <summary>Every element of the tree, in tree order, with gesture recognizers and list cells.</summary>
        static IEnumerable<Element> Elements(Element root)
        {
            yield return root;
            if (root is View view)
                foreach (var gesture in view.GestureRecognizers.OfType<Element>())
                    yield return gesture;
            var children = root is ListView list ? RowCells(list).Select(c => (Element)c.View) : ((IElementController)root).LogicalChildren;
            foreach (Element child in children.ToList())
                if (child != null)
                    foreach (Element e in Elements(child))
                        yield return e;
        }

        static IEnumerable<View> Views(Element root) => Elements(root).OfType<View>();

        static IEnumerable<ViewCell> RowCells(ListView list) =>
            ((ITemplatedItemsView<Cell>)list).TemplatedItems.OfType<ViewCell>();

        static string SourceName(Image image) => (image.Source as FileImageSource)?.File;

        string Name(object item) => names.TryGetValue(item, out string name) ? " " + name : "";

        /// <summary>The page's title, then every visible view that shows something, in tree order.</summary>
        public string Print()
        {
            var text = new StringBuilder();
            text.AppendLine("== " + shown.Title);
            Print(shown, text);
            return text.ToString().TrimEnd();
        }

        void Print(Element element, StringBuilder text)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case CardCtl card: text.AppendLine("card: " + card.TitleText); return;
                case ListView list:
                    foreach (var cell in RowCells(list))
                        text.AppendLine("row: " + string.Join(" | ", Views(cell.View).OfType<Label>().Select(l => l.Text)));
                    return;
                case Label label: text.AppendLine("Label" + Name(label) + ": " + label.Text); break;
                case Entry entry: text.AppendLine("Entry" + Name(entry) + ": " + entry.Text); break;
                case Button button: text.AppendLine("Button" + Name(button) + ": " + button.Text); break;
                case Switch toggle: text.AppendLine("Switch" + Name(toggle) + ": " + toggle.IsToggled); break;
                case Slider slider: text.AppendLine("Slider" + Name(slider) + ": " + slider.Value.ToString(Inv)); break;
                case Picker picker: text.AppendLine("Picker" + Name(picker) + ": " + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "")); break;
                case DatePicker date: text.AppendLine("DatePicker" + Name(date) + ": " + date.Date.ToString("dd/MM/yyyy", Inv)); break;
                case TimePicker time: text.AppendLine("TimePicker" + Name(time) + ": " + time.Time.ToString("hh\\:mm", Inv)); break;
                case Image image: text.AppendLine("Image" + Name(image) + ": " + SourceName(image)); break;
                case SKCanvasView canvas:
                    text.AppendLine(string.Format(Inv, "canvas{0}: {1}x{2} rotation {3}", Name(canvas), canvas.CanvasSize.Width, canvas.CanvasSize.Height, canvas.Rotation));
                    break;
            }
            foreach (Element child in ((IElementController)element).LogicalChildren.ToList())
                Print(child, text);
        }
    }
}
