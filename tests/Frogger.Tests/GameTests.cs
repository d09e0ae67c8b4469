using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Xunit;

namespace Frogger.Tests
{
    // The stand-in's state is static, so all tests stay in this one class and run one at a time.
    // Each plays the host's part: it starts App as the plug-in does, raises keys on the RootVisual
    // and advances the dispatcher's clock.
    public class GameTests
    {
        /// <summary>
        /// Each Left or Right press moves the frog 20 px, so JumpHome(steps) aims at X = 277 + 20 *
        /// steps: 77 for -10, 517 for 12.
        /// </summary>
        private const double StartX = 277;  // under the middle of home 3, which spans 270 to 330
        /// <summary>
        /// Each Up press moves 35 px: seven presses reach 220 (river lane 7), eleven reach 80
        /// (river lane 5), and a twelfth reaches the homes row at 45 or is refused.
        /// </summary>
        private const double StartY = 465;  // the frog sits at the top of the 35 px start row

        private readonly Page _page;
        private readonly Frog _frog;

        public GameTests()
        {
            // A new App also makes a fresh Deployment, so every test starts on its own dispatcher
            // with the clock at zero and no timers left over from the test before.
            App app = new App();
            // The Startup handler runs on the dispatcher, and RootVisual is read only after it, as
            // the Page it set.
            app.RaiseStartup();
            _page = (Page)app.RootVisual;
            // Single fails the test if the canvas holds no Frog or more than one.
            _frog = Children.OfType<Frog>().Single();
        }

        private IEnumerable<UIElement> Children
        {
            get { return ((Canvas)_page.FindName("LayoutRoot")).Children; }
        }

        private List<SpriteBase> Lane(int lane)
        {
            // Frog and Home have a Lane too, so they are filtered out; ToList takes a snapshot,
            // which is why tests call Lane again after a tick to see sprites that were removed or
            // added.
            return Children.OfType<SpriteBase>().Where(s => !(s is Frog) && !(s is Home) && s.Lane == lane).ToList();
        }

        private T Find<T>(string name)
        {
            return (T)_page.FindName(name);
        }

        /// <summary>
        /// Each press is a down then an up on the Page, the same pair the console host sends for
        /// one arrow key.
        /// </summary>
        private void Press(Key key, int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                _page.RaiseKeyDown(key);
                _page.RaiseKeyUp(key);
            }
        }

        private static void Advance(double milliseconds)
        {
            Deployment.Current.Dispatcher.Advance(TimeSpan.FromMilliseconds(milliseconds));
        }

        // Puts a vehicle of road lane 1 under the frog's left edge there, and lets the next tick
        // find it.
        private void DieOnRoad()
        {
            // Up puts the frog at 430, road lane 1; a vehicle 10 px left of its X overlaps it, and
            // 5 ms is one sprite tick, on which the overlap is found.
            Press(Key.Up);
            Lane(1)[0].X = _frog.X - 10;
            Advance(5);
        }

        // Clears the frog's river lane for the next tick, so it has nothing to stand on.
        private void ClearUnderFrog(int lane)
        {
            // Every sprite of the lane ends 100 px right of the frog's X, leaving the 46 px wide
            // frog over open water.
            foreach (SpriteBase sprite in Lane(lane))
                sprite.X = _frog.X + 100;
        }

        // From the start row, steps left (negative) or right and jumps up to the homes.
        private void JumpHome(int steps)
        {
            // Twelve Up presses of 35 px take the frog from 465 to the homes row at 45.
            Press(steps < 0 ? Key.Left : Key.Right, Math.Abs(steps));
            Press(Key.Up, 12);
        }

        [Fact]
        public void StartupShowsANewGame()
        {
            Assert.Equal(3, _page.Lives);
            Assert.All(new[] { "Life1", "Life2", "Life3" }, n => Assert.Equal(Visibility.Visible, Find<Image>(n).Visibility));
            Assert.Equal("Score: 0", Find<TextBlock>("txtScore").Text);
            // The bar counts seconds left: 45 at start and one less each second, as
            // TheFrogDiesWhenTheTimerRunsOut shows.
            Assert.Equal(45, Find<ProgressBar>("GameTimer").Value);
            Assert.Equal(Visibility.Collapsed, Find<Skull>("Skull").Visibility);
            Assert.Equal(Visibility.Collapsed, Find<TextBlock>("txtDead").Visibility);
            Assert.All(Children.OfType<Home>(), h => Assert.True(h.Vacant));
            Assert.Equal(5, Children.OfType<Home>().Count());
            Assert.Equal(StartX, _frog.X);
            Assert.Equal(StartY, _frog.Y);

            // road lanes lie between the median (255 to 290) and the start row, river lanes above it
            List<SpriteBase> sprites = Children.OfType<SpriteBase>().Where(s => s is Vehicle || s is Log || s is Turtle).ToList();
            Assert.Contains(sprites, s => s is Vehicle);
            Assert.Contains(sprites, s => !(s is Vehicle));
            // The ranges are half open: 290 is the top of road lane 5 and 255 the top of the
            // median, which belongs to no river lane.
            Assert.All(sprites.OfType<Vehicle>(), v => Assert.True(v.Lane >= 1 && v.Lane <= 5 && v.Y >= 290 && v.Y < StartY));
            Assert.All(sprites.Where(s => !(s is Vehicle)), s => Assert.True(s.Lane >= 7 && s.Lane <= 11 && s.Y >= 80 && s.Y < 255));
        }

        [Fact]
        public void ArrowKeysMoveTheFrog()
        {
            // Down on the start row is refused, so the frog cannot leave the bottom of the page.
            Press(Key.Down);
            Assert.Equal(StartY, _frog.Y);

            Press(Key.Up);
            Assert.Equal(430, _frog.Y);
            Press(Key.Down);
            Assert.Equal(StartY, _frog.Y);

            Press(Key.Right);
            Assert.Equal(StartX + 20, _frog.X);
            // From 297, twenty steps of 20 px would reach -103; the frog stops at 0.
            Press(Key.Left, 20);
            Assert.Equal(0, _frog.X);
            // Forty steps right stop at 554, the 600 px page less the frog's 46 px width.
            Press(Key.Right, 40);
            Assert.Equal(600 - 46, _frog.X);
        }

        [Fact]
        public void SpritesFlowAlongTheirLanes()
        {
            List<SpriteBase> sprites = Enumerable.Range(1, 11).SelectMany(Lane).ToList();
            Dictionary<SpriteBase, double> before = sprites.ToDictionary(s => s, s => s.X);
            Advance(5);
            // One 5 ms tick must move each sprite by exactly one XSpeed, leftward when
            // RightToLeft, to 9 decimal places.
            Assert.All(sprites, s => Assert.Equal(before[s] + (s.RightToLeft ? -s.XSpeed : s.XSpeed), s.X, 9));

            // one that leaves is replaced at the back of its lane
            SpriteBase leaving = Lane(1)[0];
            int count = Lane(1).Count;
            // This puts the sprite just past the edge it heads for: fully off the left at
            // -ActualWidth, or at 600 on the right.
            leaving.X = leaving.RightToLeft ? -leaving.ActualWidth : 600;
            Advance(5);
            Assert.DoesNotContain(leaving, Children);
            List<SpriteBase> lane = Lane(1);
            Assert.Equal(count, lane.Count);
            // The replacement is the one lane 1 sprite missing from the earlier snapshot; it must
            // share the speed and direction and start off the edge opposite the one it heads for.
            SpriteBase added = lane.Single(s => !before.ContainsKey(s));
            Assert.Equal(leaving.XSpeed, added.XSpeed);
            Assert.Equal(leaving.RightToLeft, added.RightToLeft);
            Assert.True(leaving.RightToLeft ? added.X >= 600 : added.X + added.ActualWidth <= 0);
        }

        [Fact]
        public void AVehicleCostsALife()
        {
            // A second passes first so the bar reads 44; its return to 45 below shows that a death
            // refills it.
            Advance(1000);
            DieOnRoad();

            Assert.Equal(2, _page.Lives);
            Assert.Equal(Visibility.Collapsed, Find<Image>("Life3").Visibility);
            Assert.Equal(Visibility.Visible, Find<Image>("Splat").Visibility);
            Assert.Equal(StartY, _frog.Y);
            Assert.Equal(45, Find<ProgressBar>("GameTimer").Value);

            // keys do nothing while the image shows
            Press(Key.Up);
            Assert.Equal(StartY, _frog.Y);

            // The splat pause is over within 2 s, and the first Up after it moves the frog again.
            Advance(2000);
            Assert.Equal(Visibility.Collapsed, Find<Image>("Splat").Visibility);
            Press(Key.Up);
            Assert.Equal(430, _frog.Y);
        }

        [Fact]
        public void TheFrogRidesTheRiverOrDrowns()
        {
            Press(Key.Up, 7);
            // A lane 7 sprite goes 10 px left of the frog; after one tick the frog rides it, so
            // the next tick must move the frog by exactly as much as the sprite moved.
            Lane(7)[0].X = _frog.X - 10;
            Advance(5);
            double frogX = _frog.X;
            double spriteX = Lane(7)[0].X;
            Advance(5);
            Assert.NotEqual(frogX, _frog.X);
            Assert.Equal(Lane(7)[0].X - spriteX, _frog.X - frogX, 9);
            Assert.Equal(3, _page.Lives);

            // With nothing under it, the frog is in open water on the next tick and loses a life
            // to drowning.
            ClearUnderFrog(7);
            Advance(5);
            Assert.Equal(2, _page.Lives);
            Assert.Equal(Visibility.Visible, Find<Image>("Splash").Visibility);
            Assert.Equal(StartY, _frog.Y);
        }

        [Fact]
        public void AFrogFillsAVacantHome()
        {
            // Up from river lane 4 lands in river lane 5, not in a home
            Press(Key.Up, 11);
            // 465 - 11 * 35 = 80, the last river lane: no home is entered yet and nothing is
            // scored.
            Assert.Equal(80, _frog.Y);
            Assert.Equal(0, _page.Score);

            Press(Key.Up);
            // From X 277 the twelfth press lands in Home3, which scores 50 and sends the frog back
            // to the start row.
            Home home = Find<Home>("Home3");
            Assert.False(home.Vacant);
            Assert.Equal(100, ((Image)home.FindName("image")).Opacity);
            Assert.Equal("Score: 50", Find<TextBlock>("txtScore").Text);
            Assert.Equal(StartY, _frog.Y);

            // between homes the bank takes no frog: it stays in river lane 5, and drowns there
            Press(Key.Left, 3);
            // Three steps left put the frog at 217, left of Home3's 270; the twelfth press is
            // refused at 80, and the later drowning leaves the score at 50.
            Press(Key.Up, 12);
            Assert.Equal(80, _frog.Y);
            ClearUnderFrog(11);
            Advance(5);
            Assert.Equal(2, _page.Lives);
            Assert.Equal(50, _page.Score);
        }

        [Fact]
        public void TheFifthHomeFinishesTheLevel()
        {
            // Aiming at 77, 177, 277 and 397 fills four different homes at 50 points each.
            JumpHome(-10);
            JumpHome(-5);
            JumpHome(0);
            JumpHome(6);
            Assert.Equal(200, _page.Score);

            JumpHome(12);
            // The fifth home adds its 50 and a 500 bonus, 5 * 50 + 500 = 750, raises the level to
            // 2 and empties all homes again.
            Assert.Equal(5 * 50 + 500, _page.Score);
            Assert.Equal(2, _page.Level);
            Assert.All(Children.OfType<Home>(), h => Assert.True(h.Vacant));
        }

        [Fact]
        public void TheFrogDiesWhenTheTimerRunsOut()
        {
            ProgressBar bar = Find<ProgressBar>("GameTimer");
            Advance(1000);
            Assert.Equal(44, bar.Value);
            // At 44 s the bar is one second from empty and the frog still has three lives; the
            // 45th second costs one and refills the bar.
            Advance(43000);
            Assert.Equal(3, _page.Lives);

            Advance(1000);
            Assert.Equal(2, _page.Lives);
            Assert.Equal(45, bar.Value);
        }

        [Fact]
        public void TheLastLifeEndsTheGame()
        {
            // Each Advance(2000) outlasts the splat pause, during which DieOnRoad's Up would be
            // ignored and the frog would never reach the road.
            DieOnRoad();
            Advance(2000);
            DieOnRoad();
            Advance(2000);
            DieOnRoad();

            Assert.Equal(0, _page.Lives);
            Assert.Equal(Visibility.Collapsed, _frog.Visibility);
            Assert.Equal(Visibility.Visible, Find<Skull>("Skull").Visibility);
            TextBlock dead = Find<TextBlock>("txtDead");
            Assert.Equal(Visibility.Visible, dead.Visibility);
            Assert.Equal("Game Over", dead.Text);

            // both timers and the keys stop
            double frogY = _frog.Y;
            double spriteX = Lane(1)[0].X;
            ProgressBar bar = Find<ProgressBar>("GameTimer");
            double left = bar.Value;
            // Two seconds would move lane 1 and take two off the bar if either timer still ran.
            Advance(2000);
            Press(Key.Up);
            Assert.Equal(frogY, _frog.Y);
            Assert.Equal(spriteX, Lane(1)[0].X);
            Assert.Equal(left, bar.Value);
        }

        [Fact]
        public void AnExplosionPlaysOnceAndRemovesItself()
        {
            // A bare canvas, so the explosion is its only child; it is made after the
            // constructor's App, so any timer it starts belongs to the dispatcher that Advance
            // moves.
            Canvas canvas = new Canvas();
            Effects explosion = new Effects(canvas, 10, 20);
            int ended = 0;
            explosion.ExplosionEnded += (s, e) => ended++;
            Assert.Contains(explosion, canvas.Children);
            Assert.Equal(10.0, explosion.GetValue(Canvas.LeftProperty));

            // At one frame per 50 ms, 750 ms shows frame 15, and the end has not been signalled
            // yet.
            Advance(15 * 50);
            BitmapImage frame = (BitmapImage)((Image)explosion.Content).Source;
            Assert.Equal("media/explosion15.png", frame.UriSource.OriginalString);
            Assert.Equal(0, ended);

            // 50 ms more takes it off the canvas; by 500 ms later ExplosionEnded has come exactly
            // once.
            Advance(50);
            Assert.DoesNotContain(explosion, canvas.Children);
            Advance(500);
            Assert.Equal(1, ended);
        }

        [Fact]
        public void SpritesMoveAndWrapOnTheCanvas()
        {
            Frog frog = new Frog();
            // SetLocation writes the Canvas.Left and Top values, and Bounds spans the frog's 46 by
            // 38 px from that corner.
            frog.SetLocation(new Point(5, 6));
            Assert.Equal(5.0, frog.GetValue(Canvas.LeftProperty));
            Assert.Equal(6.0, frog.GetValue(Canvas.TopProperty));
            Assert.Equal(new Rect(5, 6, 46, 38), frog.Bounds);

            frog.IsActive = false;
            Assert.Equal(Visibility.Collapsed, frog.Visibility);
            Assert.False(frog.IsActive);

            // a 109 px log wraps once it is fully off either edge of the 600 px page
            Log leftward = new Log(LogSize.Small, true);
            // Moving left 1 px takes -108 to -109, fully off the left edge of the 109 px log, so
            // it reappears at 600; the next move shows the 1 px step.
            leftward.X = -108;
            leftward.MoveHorizontal(_page);
            Assert.Equal(600, leftward.X);
            leftward.MoveHorizontal(_page);
            Assert.Equal(599, leftward.X);

            Log rightward = new Log(LogSize.Small, false);
            // 599 plus the 1 px step reaches 600, the right edge, and the log wraps to 0.
            rightward.X = 599;
            rightward.MoveHorizontal(_page);
            Assert.Equal(0, rightward.X);
        }

        [Fact]
        public void AnUnhandledErrorIsReportedToThePage()
        {
            StringWriter report = new StringWriter();
            TextWriter error = Console.Error;
            Console.SetError(report);
            try
            {
                // Queued calls run at the start of Advance, even a zero one; the game's
                // UnhandledException handler must mark the error handled, or Run rethrows and
                // fails the test.
                Deployment.Current.Dispatcher.BeginInvoke(() => { throw new InvalidOperationException("a\\b\"c\r\nd"); });
                Advance(0);
            }
            finally
            {
                Console.SetError(error);
            }

            string script = report.ToString().TrimEnd();
            // The message must come out with its backslash doubled, its double quote turned into a
            // single one and its CR LF written as the two characters \n, so the script stays one
            // quoted line.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight 2 Application a\\\\b'c\\nd", script);
            Assert.EndsWith("\");", script);
            Assert.DoesNotContain("\n", script);
            Assert.DoesNotContain("\r", script);
        }
    }
}
