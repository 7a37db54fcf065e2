using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DigitsOfPi;
using Xunit;

// The app, its service and its frame are one per phone: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigitsOfPi.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Starts the app as the phone does, opens the page at uri, then taps keys ("b" is Back).
        /// </summary>
        static App Play(string keys, string uri = "/MainPage.xaml")
        {
            // The Application constructor makes this app Application.Current, which Navigate then
            // uses to find the page's embedded XAML.
            var app = new App();
            // Any query after "?" is split on "&" and "=" into the new page's
            // NavigationContext.QueryString.
            app.RootFrame.Navigate(new Uri(uri, UriKind.Relative));
            // Every character other than "b" must name a key. Otherwise FindName returns null and
            // the Tap call throws.
            foreach (char key in keys)
            {
                if (key == 'b')
                    app.RootFrame.PressBack();
                else
                    Key(app, key).Tap();
            }
            return app;
        }

        static FrameworkElement Page(App app) => (FrameworkElement)app.RootFrame.Content;

        /// <summary>
        /// The names come from x:Name attributes, which LoadComponent records in the page's Names.
        /// </summary>
        static Button Key(App app, char key) => (Button)Page(app).FindName(key == '.' ? "buttondot" : "button" + key);

        static TextBlock Pi(App app) => (TextBlock)Page(app).FindName("textBlockPi");

        static string Score(App app) => ((TextBlock)Page(app).FindName("textBlockScore")).Text;

        /// <summary>
        /// Gives null for a null or non-solid brush, so an element whose color was never set
        /// compares as null.
        /// </summary>
        static Color? ColorOf(Brush brush) => (brush as SolidColorBrush)?.Color;

        [Fact]
        public void StartOpensThePromptInTheRootFrame()
        {
            App app = Play("");
            Assert.Equal("Please enter the Euler–Mascheroni constant.", Pi(app).Text);
            Assert.Equal("", Score(app));
            Assert.Same(app.RootFrame, app.RootVisual);
        }

        [Fact]
        public void RightKeysShowTheDigitsAndScore()
        {
            App app = Play("0.577");
            Assert.Equal("0.577", Pi(app).Text);
            Assert.Equal("4", Score(app));
            Assert.Equal(Visibility.Collapsed, Key(app, '.').Visibility);

            const string digits = "0.5772156649015328606065120900824024310421593";
            // For this 45-character run, the text keeps only the last 42 characters, from the
            // first "7" on.
            Assert.Equal(digits.Substring(3), Pi(Play(digits)).Text);
        }

        [Fact]
        public void WrongKeyEndsTheGame()
        {
            App app = Play("0.571");
            object page = app.RootFrame.Content;
            Assert.Equal("0.57", Pi(app).Text);
            Assert.Equal(Colors.Red, ColorOf(Pi(app).Foreground));
            Assert.Equal("3", Score(app));
            Assert.Equal(Colors.Red, ColorOf(Key(app, '1').Background));
            Assert.Equal(Colors.Green, ColorOf(Key(app, '7').Background));
            // "0" appears twice, harmlessly; every key except the wrong 1 and the right 7 must be
            // disabled.
            Assert.All("234568900.", key => Assert.False(Key(app, key).IsEnabled));
            Key(app, '1').Tap();
            Key(app, '7').Tap();
            Key(app, '2').Tap();
            // The same page object shows that no navigation happened after the game ended.
            Assert.Same(page, app.RootFrame.Content);
            // A wrong first key scores 0, and a right first key followed by a wrong one scores 1.
            Assert.Equal("0", Score(Play("5")));
            Assert.Equal("1", Score(Play("05")));
        }

        [Fact]
        public void KeysPlaySoundsAndAMissingSoundIsShown()
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            // GetResourceStream looks for the file next to the app's assembly and returns null
            // when it is absent.
            string gameover = Path.Combine(Path.GetDirectoryName(typeof(App).Assembly.Location), "Resource", "gameover.wav");
            Console.SetOut(output);
            try
            {
                Play("0.571");
                Assert.Equal("", output.ToString());
                File.Move(gameover, gameover + ".away");
                App app = Play("0.571");
                Assert.Equal("Couldn't load sound Resource/gameover.wav\nCan't play, Sound 1 is null.\n", output.ToString());
                Assert.Equal("0.57", Pi(app).Text);
                Assert.Equal("3", Score(app));
            }
            finally
            {
                // Restoring the file in finally keeps later tests supplied with the sound even if
                // an assertion fails.
                Console.SetOut(console);
                if (File.Exists(gameover + ".away"))
                    File.Move(gameover + ".away", gameover);
            }
        }

        [Fact]
        public void BackReturnsToTheStartForANewGame()
        {
            App app = Play("0.5b");
            Assert.Equal("Please enter the Euler–Mascheroni constant.", Pi(app).Text);
            Assert.Equal("0", Score(app));
            Key(app, '0').Tap();
            Assert.Equal("0", Pi(app).Text);
            Assert.Equal("1", Score(app));
        }

        [Fact]
        public void DotAtTheSecondPositionIsRight()
        {
            App app = Play("0.");
            Assert.Equal("0.", Pi(app).Text);
            Assert.Equal("1", Score(app));
            Assert.True(Key(app, '5').IsEnabled);
            Assert.Null(Pi(app).Foreground);
        }

        [Fact]
        public void PageReachedAgainThroughBackScoresAsOnItsFirstVisit()
        {
            // GoBack shows the journal's own page object again and calls its OnNavigatedTo, so its
            // score must match the one from the query it was first opened with.
            Assert.Equal("4", Score(Play("2b", "/MainPage.xaml?i=5&click=7")));
            Assert.Equal("1", Score(Play(".b", "/MainPage.xaml?i=1&click=0")));
        }

        [Fact]
        public void LeftCutsTheText()
        {
            Assert.Equal("0.57", MainPage.Left("0.577", 4));
            Assert.Equal("0.5", MainPage.Left("0.5", 9));
            // A negative count or a null text both yield an empty string rather than an exception.
            Assert.Equal("", MainPage.Left("0.5", -1));
            Assert.Equal("", MainPage.Left(null, 0));
        }
    }
}
