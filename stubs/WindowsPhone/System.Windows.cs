// Stands in for Windows Phone: the parts of Silverlight's System.Windows that the app calls, so that it
// runs here without the phone. Nothing is drawn; the elements only hold their state.
using System.Collections;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public IList ApplicationLifetimeObjects { get; } = new List<object>();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Raises UnhandledException for an exception out of the app's code, and tells whether a
        /// handler set Handled.
        /// </summary>
        internal bool Handle(Exception exception)
        {
            var e = new ApplicationUnhandledExceptionEventArgs(exception);
            UnhandledException?.Invoke(this, e);
            return e.Handled;
        }

        /// <summary>
        /// Loads the XAML embedded at "/Assembly;component/Path" into component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using Stream xaml = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]);
            Load(component, component, XElement.Load(xaml));
        }

        /// <summary>
        /// Sets the element's attributes: x:Name makes it findable from component, an event names the
        /// component's handler, anything else is a property's plain value. Then creates its children:
        /// a child named Type.Property fills that property's list, any other goes into the element's
        /// Children, or else is its Content.
        /// </summary>
        static void Load(object component, object element, XElement xaml)
        {
            Type type = element.GetType();
            foreach (XAttribute attribute in xaml.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string name = attribute.Name.LocalName;
                EventInfo handler = type.GetEvent(name);
                if (attribute.Name.Namespace == Xaml)
                {
                    if (name == "Name")
                        ((FrameworkElement)component).Names[attribute.Value] = element;
                }
                else if (handler != null)
                    handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                else
                    type.GetProperty(name).SetValue(element, attribute.Value);
            }
            foreach (XElement child in xaml.Elements())
            {
                string[] name = child.Name.LocalName.Split('.');
                if (name.Length == 2)
                    foreach (XElement item in child.Elements())
                        ((IList)type.GetProperty(name[1]).GetValue(element)).Add(Create(component, item));
                else if (element is StackPanel panel)
                    panel.Children.Add((UIElement)Create(component, child));
                else
                    type.GetProperty("Content").SetValue(element, Create(component, child));
            }
        }

        static object Create(object component, XElement xaml)
        {
            object element = Activator.CreateInstance(typeof(Application).Assembly.GetExportedTypes().Single(t => t.Name == xaml.Name.LocalName));
            Load(component, element, xaml);
            return element;
        }

        /// <summary>
        /// Opens the file at that relative path in the app's folder, or returns null where there is none.
        /// </summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            string path = Path.Combine(Path.GetDirectoryName(Current.GetType().Assembly.Location), uriResource.OriginalString);
            return File.Exists(path) ? new StreamResourceInfo(File.OpenRead(path)) : null;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }
        public bool Handled { get; set; }
    }

    public enum Visibility { Visible, Collapsed }

    public class UIElement
    {
        public Visibility Visibility { get; set; }
        public bool IsHitTestVisible { get; set; } = true;
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new();

        public object FindName(string name) => Names.GetValueOrDefault(name);
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public static class MessageBox
    {
        /// <summary>
        /// Prints the text, as the phone's dialog would show it.
        /// </summary>
        public static void Show(string messageBoxText) => Console.WriteLine(messageBoxText);
    }
}

namespace System.Windows.Controls
{
    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
        public Brush Foreground { get; set; }
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }
        public Brush Background { get; set; }
        public bool IsEnabled { get; set; } = true;
        public event RoutedEventHandler Click;

        /// <summary>
        /// What a finger on the screen does: raises Click while the key is visible, enabled and hit-test
        /// visible. An exception out of it goes on unless an UnhandledException handler sets Handled.
        /// </summary>
        public void Tap()
        {
            if (Visibility != Visibility.Visible || !IsEnabled || !IsHitTestVisible)
                return;
            lock (DispatcherTimer.UiThread)
            {
                try
                {
                    Click?.Invoke(this, new RoutedEventArgs());
                }
                catch (Exception e) when (Application.Current.Handle(e))
                {
                }
            }
        }
    }

    public class StackPanel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new();
    }
}

namespace System.Windows.Media
{
    public class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    public record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color Red => new(255, 255, 0, 0);
        public static Color Green => new(255, 0, 128, 0);
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream)
        {
            Stream = stream;
        }

        public Stream Stream { get; }
    }
}

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        /// <summary>
        /// The phone runs page code on one UI thread. Here ticks, taps and navigation take this lock
        /// instead, so none of them runs at the same time as another.
        /// </summary>
        internal static readonly object UiThread = new();

        Timer timer;

        public TimeSpan Interval { get; set; }
        public event EventHandler Tick;

        public void Start()
        {
            timer = new Timer(_ => { lock (UiThread) Tick?.Invoke(this, EventArgs.Empty); }, null, Interval, Interval);
        }

        public void Stop() => timer?.Dispose();
    }
}
