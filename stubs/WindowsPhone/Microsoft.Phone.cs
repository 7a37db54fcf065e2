// Stands in for Windows Phone: the frame, the page and the application service of Microsoft.Phone,
// with the hardware Back key and the app's launch that the phone itself delivers.
using System.ComponentModel;
using System.Windows;
using System.Windows.Navigation;
using System.Windows.Threading;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : FrameworkElement
    {
        readonly NavigationService navigationService = new();

        public object Content => navigationService.Content;

        public event NavigatedEventHandler Navigated
        {
            add => navigationService.Navigated += value;
            remove => navigationService.Navigated -= value;
        }

        public event NavigationFailedEventHandler NavigationFailed
        {
            add => navigationService.NavigationFailed += value;
            remove => navigationService.NavigationFailed -= value;
        }

        public bool Navigate(Uri source) => navigationService.Navigate(source);

        /// <summary>
        /// The hardware Back key: unless the page cancels it, goes back, or with nothing to go back to
        /// closes the app.
        /// </summary>
        public void PressBack()
        {
            lock (DispatcherTimer.UiThread)
            {
                var e = new CancelEventArgs();
                navigationService.Content.OnBackKeyPress(e);
                if (e.Cancel)
                    return;
                if (navigationService.CanGoBack)
                    navigationService.GoBack();
                else
                    PhoneApplicationService.Current.Close();
            }
        }
    }

    public class PhoneApplicationPage : FrameworkElement
    {
        public object Content { get; set; }
        public NavigationService NavigationService { get; internal set; }
        public NavigationContext NavigationContext { get; } = new();

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected internal virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        protected internal virtual void OnBackKeyPress(CancelEventArgs e)
        {
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;

        /// <summary>
        /// What the phone does when the player starts the app.
        /// </summary>
        public void Launch() => Launching?.Invoke(this, new LaunchingEventArgs());

        internal void Close() => Closing?.Invoke(this, new ClosingEventArgs());
    }
}
