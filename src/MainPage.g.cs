// Written by hand: what the Windows Phone SDK's XAML compiler generates from MainPage.xaml, since no
// such compiler runs here.
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace DigitsOfPi
{
    public partial class MainPage : PhoneApplicationPage
    {
        internal TextBlock textBlockPi;
        internal TextBlock textBlockScore;
        internal Button button1;
        internal Button button2;
        internal Button button3;
        internal Button button4;
        internal Button button5;
        internal Button button6;
        internal Button button7;
        internal Button button8;
        internal Button button9;
        internal Button buttondot;
        internal Button button0;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/DigitsOfPi;component/MainPage.xaml", UriKind.Relative));
            textBlockPi = (TextBlock)FindName("textBlockPi");
            textBlockScore = (TextBlock)FindName("textBlockScore");
            button1 = (Button)FindName("button1");
            button2 = (Button)FindName("button2");
            button3 = (Button)FindName("button3");
            button4 = (Button)FindName("button4");
            button5 = (Button)FindName("button5");
            button6 = (Button)FindName("button6");
            button7 = (Button)FindName("button7");
            button8 = (Button)FindName("button8");
            button9 = (Button)FindName("button9");
            buttondot = (Button)FindName("buttondot");
            button0 = (Button)FindName("button0");
        }
    }
}
