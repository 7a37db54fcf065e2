// Does the phone's part: launches the app and opens its start page, then taps the keys read from standard
// input (0 to 9 and ".", "b" for the Back key), and after each shows the screen as text.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DigitsOfPi;
using Microsoft.Phone.Shell;

var app = new App();
bool closed = false;
PhoneApplicationService.Current.Closing += (sender, e) => closed = true;
PhoneApplicationService.Current.Launch();
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
Show();
for (int key; !closed && (key = Console.Read()) != -1;)
{
    if (char.IsWhiteSpace((char)key))
        continue;
    Console.WriteLine("> " + (char)key);
    if (key == 'b')
        app.RootFrame.PressBack();
    else
        Key((char)key)?.Tap();
    if (closed)
        Console.WriteLine("(closed)");
    else
        Show();
}

Button Key(char key) => (Button)((FrameworkElement)app.RootFrame.Content).FindName(key == '.' ? "buttondot" : "button" + key);

string Of(Brush brush) => brush is SolidColorBrush solid ? (solid.Color == Colors.Red ? "red" : "green") : null;

void Show()
{
    var page = (FrameworkElement)app.RootFrame.Content;
    var pi = (TextBlock)page.FindName("textBlockPi");
    Console.WriteLine(pi.Text + (Of(pi.Foreground) == "red" ? " (red)" : ""));
    Console.WriteLine("score: " + ((TextBlock)page.FindName("textBlockScore")).Text);
    Console.WriteLine("keys: " + string.Join(" ", "1234567890.".Select(key =>
    {
        Button button = Key(key);
        string state = button.Visibility == Visibility.Collapsed ? "hidden" : !button.IsEnabled ? "disabled" : Of(button.Background);
        return state == null ? key.ToString() : key + ":" + state;
    })));
}
