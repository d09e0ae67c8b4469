using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Xunit;

namespace Frogger.Tests
{
    // The stand-in's state is static, so all tests stay in this one class and run one at a time.
    // Each plays the host's part: it starts App as the plug-in does, raises keys on the RootVisual
    // and advances the dispatcher's clock.
    public class GameTests
    {
        private const double StartY = 465;  // the frog sits at the top of the 35 px start row

        private readonly Page _page;
        private readonly Frog _frog;

        public GameTests()
        {
            App app = new App();
            app.RaiseStartup();
            _page = (Page)app.RootVisual;
            _frog = Children.OfType<Frog>().Single();
        }

        private IEnumerable<UIElement> Children
        {
            get { return ((Canvas)_page.FindName("LayoutRoot")).Children; }
        }

        private T Find<T>(string name)
        {
            return (T)_page.FindName(name);
        }

        [Fact]
        public void StartupShowsANewGame()
        {
            Assert.Equal(3, _page.Lives);
            Assert.Equal("Score: 0", Find<TextBlock>("txtScore").Text);
            Assert.Equal(StartY, _frog.Y);
            Assert.Equal(300 - 23, _frog.X);
        }
    }
}
