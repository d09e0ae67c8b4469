// Stand-in for the Silverlight plug-in: starts the game's App, runs the dispatcher on the real
// clock and hands the RootVisual the terminal's arrow keys; Esc ends it. It draws nothing: it
// prints the texts of the visible TextBlocks on one line, at start and whenever they change.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Host
{
    public static class Program
    {
        private static readonly Dictionary<ConsoleKey, Key> Keys = new Dictionary<ConsoleKey, Key>
        {
            { ConsoleKey.UpArrow, Key.Up },
            { ConsoleKey.DownArrow, Key.Down },
            { ConsoleKey.LeftArrow, Key.Left },
            { ConsoleKey.RightArrow, Key.Right }
        };

        public static void Main()
        {
            Frogger.App app = new Frogger.App();
            app.RaiseStartup();

            Stopwatch clock = Stopwatch.StartNew();
            TimeSpan played = TimeSpan.Zero;
            string shown = null;
            while (true)
            {
                while (Console.KeyAvailable)
                {
                    ConsoleKey pressed = Console.ReadKey(true).Key;
                    Key key;
                    if (pressed == ConsoleKey.Escape)
                    {
                        app.RaiseExit();
                        return;
                    }
                    if (Keys.TryGetValue(pressed, out key))
                    {
                        app.RootVisual.RaiseKeyDown(key);
                        app.RootVisual.RaiseKeyUp(key);
                    }
                }

                TimeSpan now = clock.Elapsed;
                Deployment.Current.Dispatcher.Advance(now - played);
                played = now;

                string line = string.Join("  ", Texts(app.RootVisual));
                if (line != shown)
                    Console.WriteLine(line);
                shown = line;
                Thread.Sleep(5);
            }
        }

        // The texts of the visible TextBlocks, in tree order.
        private static IEnumerable<string> Texts(UIElement element)
        {
            if (element == null || element.Visibility != Visibility.Visible)
                return Enumerable.Empty<string>();
            if (element is TextBlock)
                return new[] { ((TextBlock)element).Text };
            if (element is Panel)
                return ((Panel)element).Children.SelectMany(Texts);
            if (element is UserControl)
                return Texts(((UserControl)element).Content);
            return Enumerable.Empty<string>();
        }
    }
}
