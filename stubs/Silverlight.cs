// Stand-in for the Silverlight 2 plug-in's classes that the application calls; it draws nothing.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // Creates the stand-in control of each named element of the XAML.
        public static void LoadComponent(object component, Uri xaml)
        {
            var names = ((FrameworkElement)component).names;
            var stream = component.GetType().Assembly.GetManifestResourceStream(xaml.OriginalString);
            // Silverlight builds the whole element tree and sets each element's attributes; this
            // stub builds no tree and sets no attributes, only one bare control for each element
            // that has an x:Name.
            foreach (var element in XDocument.Load(stream).Descendants())
            {
                var name = element.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
                if (name != null)
                    names[name.Value] = Activator.CreateInstance(Type.GetType("System.Windows.Controls." + element.Name.LocalName));
            }
        }

        // What the plug-in does when the page loads the application and when it ends.
        internal void Start()
        {
            if (Startup != null) Startup(this, new StartupEventArgs());
        }

        internal void End()
        {
            if (Exit != null) Exit(this, EventArgs.Empty);
        }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            // A name that is not found gives null in Silverlight; here the dictionary indexer
            // throws instead.
            return names[name];
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class Grid : FrameworkElement
    {
    }

    public class ItemsControl : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public IList Items
        {
            get
            {
                // Silverlight keeps a single Items collection; this stub casts ItemsSource to
                // IList, or gives a new empty array when no source is set.
                return (IList)ItemsSource ?? new object[0];
            }
        }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public class ListBox : ItemsControl
    {
        private object selectedItem;

        public event SelectionChangedEventHandler SelectionChanged;

        public object SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                if (value == selectedItem)
                    return;
                selectedItem = value;
                if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
            }
        }
    }
}

namespace System.Windows.Browser
{
    public class ScriptableMemberAttribute : Attribute
    {
    }

    public static class HtmlPage
    {
        internal static Dictionary<string, object> scriptableObjects = new Dictionary<string, object>();

        public static readonly HtmlDocument Document = new HtmlDocument();

        public static void RegisterScriptableObject(string scriptKey, object instance)
        {
            scriptableObjects[scriptKey] = instance;
        }
    }

    public class HtmlDocument
    {
        public object Invoke(string name, params object[] args)
        {
            // Silverlight calls the page's script function of this name; this stub calls the
            // public static method of that name on Browser, by reflection.
            return typeof(global::Browser).GetMethod(name).Invoke(null, args);
        }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}

namespace System.Windows.Documents
{
}

namespace System.Windows.Ink
{
}
