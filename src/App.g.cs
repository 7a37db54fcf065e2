// Written by hand: what the Windows Phone SDK's XAML compiler generates from App.xaml, since no such
// compiler runs here.
using System;
using System.Windows;

namespace DigitsOfPi
{
    public partial class App : Application
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/DigitsOfPi;component/App.xaml", UriKind.Relative));
        }
    }
}
