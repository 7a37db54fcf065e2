// Stands in for Windows Phone: Silverlight's page navigation (System.Windows.Navigation) as the phone
// does it, each step at once rather than queued.
using System.Reflection;
using System.Windows.Threading;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace System.Windows.Navigation
{
    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(object content, Uri uri)
        {
            Content = content;
            Uri = uri;
        }

        public object Content { get; }
        public Uri Uri { get; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }
    }

    public class NavigationContext
    {
        public IDictionary<string, string> QueryString { get; } = new Dictionary<string, string>();
    }

    public class JournalEntry
    {
        internal JournalEntry(PhoneApplicationPage page, Uri source)
        {
            Page = page;
            Source = source;
        }

        internal PhoneApplicationPage Page { get; }
        public Uri Source { get; }
    }

    public class NavigationService
    {
        /// <summary>
        /// The pages left behind, newest first.
        /// </summary>
        readonly List<JournalEntry> backStack = new();

        internal PhoneApplicationPage Content { get; private set; }
        Uri source;

        public IEnumerable<JournalEntry> BackStack => backStack;
        internal bool CanGoBack => backStack.Count > 0;
        public event NavigatedEventHandler Navigated;
        public event NavigationFailedEventHandler NavigationFailed;

        /// <summary>
        /// Creates the page whose XAML, embedded in the app's assembly at the path, names it by x:Class,
        /// fills its QueryString from the query, leaves the page on show for the back stack and shows
        /// the new one.
        /// </summary>
        public bool Navigate(Uri source)
        {
            lock (DispatcherTimer.UiThread)
            {
                string[] parts = source.OriginalString.Split('?');
                Assembly app = Application.Current.GetType().Assembly;
                using Stream xaml = app.GetManifestResourceStream(parts[0].TrimStart('/'));
                Type type = xaml == null ? null : app.GetType(XElement.Load(xaml).Attribute(Application.Xaml + "Class").Value);
                if (type == null)
                {
                    NavigationFailed?.Invoke(this, new NavigationFailedEventArgs(source));
                    return false;
                }
                var page = (PhoneApplicationPage)Activator.CreateInstance(type);
                page.NavigationService = this;
                foreach (string pair in parts.Skip(1).SelectMany(query => query.Split('&')))
                {
                    string[] item = pair.Split('=');
                    page.NavigationContext.QueryString[item[0]] = Uri.UnescapeDataString(item[1]);
                }
                if (Content != null)
                {
                    Content.OnNavigatedFrom(new NavigationEventArgs(page, source));
                    backStack.Insert(0, new JournalEntry(Content, this.source));
                }
                Show(page, source);
                return true;
            }
        }

        /// <summary>
        /// Shows the newest page of the back stack again, as it was left.
        /// </summary>
        internal void GoBack()
        {
            JournalEntry entry = RemoveBackEntry();
            Content.OnNavigatedFrom(new NavigationEventArgs(entry.Page, entry.Source));
            Show(entry.Page, entry.Source);
        }

        public JournalEntry RemoveBackEntry()
        {
            JournalEntry entry = backStack[0];
            backStack.RemoveAt(0);
            return entry;
        }

        void Show(PhoneApplicationPage page, Uri source)
        {
            Content = page;
            this.source = source;
            var e = new NavigationEventArgs(page, source);
            page.OnNavigatedTo(e);
            Navigated?.Invoke(this, e);
        }
    }
}
