using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Linq;

namespace Frogger
{
   public partial class Page : UserControl
   {
      // data members

      DispatcherTimer _mainLoop = new DispatcherTimer();  // tic every 5/millisec == 200/sec
      DispatcherTimer _timer = new DispatcherTimer();
      Frog _frog = null;  // to hold our little froggy!!
      Home[] _homes = new Home[5];  // each home is a "column" 1-5
      Rectangle[] _rows = new Rectangle[13];  // each row is one lane, row 0 is start area, 1-5 street, 6 median, 7-11 water, 12 finish area
      List<SpriteBase> _sprites = new List<SpriteBase>();
      int _currentRow = 0;  // intialize to start row

       // keep track of score, lives, and level
      int _lives = 3;
      int _score = 0;
      int _level = 1;

      // for threading purposes
      bool _betweenLives = false;

      // for fiddling with vehicles. have this common instance to prevent casing an instance every time
      Random _randomizer = new Random();

      const int TIMER_SECONDS = 45;  // 45 seconds per level
      const int FROG_XSTEP = 20;  // the frog will move 20 pixels along the X axis per key press
      const int PTS_PER_HOME = 50;  // 50 points for filling a home
      const int PTS_PER_COMPLETE_LEVEL = 500;  // 500 point bonus for completing a level

       // this constructor does the majority of the work
      public Page()
      {
         InitializeComponent();

         // A 5 ms interval asks for about 200 ticks a second, and every sprite speed below is
         // counted in pixels per tick, so changing this interval changes how fast everything
         // moves.
         _mainLoop.Interval = TimeSpan.FromMilliseconds(5);
         _mainLoop.Tick += new EventHandler(_mainLoop_Tick);

         // reset the timer, just the game timer, not the dispatcher
         ResetGameTimer();

         // start the game the first time
         StartGame();
      }

       // this doesn't just reset the timer...it resets the data we're using AND the timer
      void ResetGameTimer()
      {
         // in case we're reusing this, remove this eventhandler before we add
         _timer.Tick -= new EventHandler(_timer_Tick);
         GameTimer.Maximum = TIMER_SECONDS;
         GameTimer.Minimum = 0;
         GameTimer.Value = TIMER_SECONDS;
         _timer.Interval = TimeSpan.FromSeconds(1);

         _timer.Tick += new EventHandler(_timer_Tick);
      }

      // this really does most of the work...
      // create a frog
      // add rectangles to array of rectangles/lanes
      // add homes to array of 5 homes on sixth lane
      // create random vehicles
      // create random logs and turtles
      void InitializeCollections()
      {
         // create new frog
         _frog = new Frog();
         // A ZIndex of 100 is above the sprites and below the death images at 150 and the skull at
         // 200.
         _frog.SetValue(Canvas.ZIndexProperty, 100);  // so vehicles will go behind frog
         LayoutRoot.Children.Add(_frog);

         // add lanes to array
         _rows[0] = StartRow;
         _rows[1] = StreetLane1;
         _rows[2] = StreetLane2;
         _rows[3] = StreetLane3;
         _rows[4] = StreetLane4;
         _rows[5] = StreetLane5;
         _rows[6] = Median;
         _rows[7] = WaterLane1;
         _rows[8] = WaterLane2;
         _rows[9] = WaterLane3;
         _rows[10] = WaterLane4;
         _rows[11] = WaterLane5;
         _rows[12] = FinishRow;

         // remove borders
         foreach (Rectangle row in _rows) row.Stroke = new SolidColorBrush(Colors.Transparent);

         // add homes to accessible array
         _homes[0] = Home1;
         _homes[1] = Home2;
         _homes[2] = Home3;
         _homes[3] = Home4;
         _homes[4] = Home5;
         // The borders are hidden so the homes blend into the finish row.
         foreach (Home home in _homes) home.border.Stroke = new SolidColorBrush(Colors.Transparent);

         // create vehicles, logs, and turtles
         CreateVehicles();
         CreateWaterItems();

         ResetFrogLocation();
   }         

      // every tick decrement game timer progressbar
      // when the bar runs out, that means the frog is out of time for this level and the frog dies
      void _timer_Tick(object sender, EventArgs e)
      {
         GameTimer.Value -= 1;
         // The bar starts at TIMER_SECONDS and drops by exactly 1 each second, so it lands on
         // exactly 0 after 45 ticks and this equality test fires then.
         if (GameTimer.Value == 0)
         {
            KillFrog();
         }
      }

      // this method sort of restarts the game while ignoring score, lives, and level
      void StartGame()
      {
         // add events to the events collection
         WireEvents();

         // create frog and collections
         InitializeCollections();

         // starts main and game timers
         _mainLoop.Start();
         _timer.Start();

         // hide skull and gameover text
         this.Skull.Visibility = ConvertToVisibility(false);
         this.txtDead.Visibility = ConvertToVisibility(false);
         _frog.Visibility = ConvertToVisibility(true);
      }

      // wires events
      void WireEvents()
      {
         KeyState.HookEvents(this);
         this.KeyDown += new KeyEventHandler(Page_KeyDown);
      }

       // returns if a point is in a rectangle/zone
       // a point on a zone's bottom edge belongs to the zone below
      private bool IsPointInRect(Point p, Rect zone)
      {
         if (p.Y >= zone.Top && p.Y < zone.Bottom && p.X >= zone.Left && p.X <= zone.Right)
            return true;
         else
            return false;
      }

      // fire events when keys are pressed
      void Page_KeyDown(object sender, KeyEventArgs e)
      {
         if (_betweenLives) return;

         if (_frog == null) return;

         Point p;

         // move up?
         if (KeyState.GetKeyState(Key.Up))
         {
            p = GetNewFrogLocation(Direction.Up);

            // frog is jumping to the finish area!
            if (IsPointInRect(p, UserControlBounds(FinishRow)))
            {
               // go through homes on last lane until you find one that's vacant, then fill it and reset the frog!
               foreach (Home home in _homes.Where(x => x.Vacant == true))
               {
                   if (IsPointInRect(p, UserControlBounds(home)))
                   {
                       home.Vacant = false;
                       ResetFrogLocation();
                       Score += PTS_PER_HOME;

                       // check if level is complete
                       CheckForLevelCompletion();
                   }
               }
               // no vacant home took the frog, so it stays in the top river lane
               if (_currentRow == _rows.GetUpperBound(0)) _currentRow--;
            }
            else
            {
               MoveFrog(p);
            }
         }

         // move down?
         else if (KeyState.GetKeyState(Key.Down))
         {
            // The check on row 0 comes before GetNewFrogLocation, which lowers _currentRow as a
            // side effect.
            if (_currentRow == 0) return;  // frog's already on bottom row

            p = GetNewFrogLocation(Direction.Down);
            // The frog moves down only if its whole body stays above the bottom of the page.
            if (p.Y + _frog.ActualHeight < this.Height)
               MoveFrog(p);
         }
         else if (KeyState.GetKeyState(Key.Left))
         {
            p = GetNewFrogLocation(Direction.Left);
            MoveFrog(p);
         }
         else if (KeyState.GetKeyState(Key.Right))
         {
            p = GetNewFrogLocation(Direction.Right);
            MoveFrog(p);
         }
      }

      // if frog is in a home, check if that was the last home a frog could jump into
      // if so, increment level and keep going!
      void CheckForLevelCompletion()
      {
         var homes = _homes.Where(x => x.Vacant == false);
         // All five homes filled means the level is done. The homes are emptied again for the next
         // level.
         if (homes.Count() == _homes.Length)
         {
            ResetFrogLocation();  // pop frog back to start

            // mark all homes as empty for 2nd level
            foreach (Home home in homes) home.Vacant = true;

            // The bonus grows with the level. Completing level 1 gives 500 points and level 2
            // gives 1000, and it is added before Level is raised.
            Score += Level * PTS_PER_COMPLETE_LEVEL;
            Level += 1;
         }
      }

      // this turns on an image, waits two seconds, then turns it off
      public void ShowImage(Image img)
      {
         // While this flag is set, KillFrog returns at once and key presses are ignored, so the
         // frog loses only one life during the two seconds the image is shown.
         _betweenLives = true;

         DispatcherTimer temp = new DispatcherTimer();
         temp.Interval = TimeSpan.FromSeconds(2);  // appear for 2 seconds, then disappear
         temp.Start();
         // The handler stops this one-shot timer itself, so it fires only once. Each call creates
         // its own timer.
         temp.Tick += (s, e) =>
         {
            img.Visibility = ConvertToVisibility(false);
            _betweenLives = false;
            temp.Stop();
         };

         img.Visibility = ConvertToVisibility(true);
      }

      // for given direction, get a new point location of a frog
      public Point GetNewFrogLocation(Direction direction)
      {
         Point p = new Point(_frog.X, _frog.Y);

         if (direction == Direction.Up)
         {
            // GetUpperBound(0) is 12, the finish row, so _currentRow never goes past the last
            // lane. Note that this method moves _currentRow itself, before the frog has actually
            // moved.
            if (_currentRow < _rows.GetUpperBound(0)) _currentRow++;
            p.Y = GetNewYLocation(_frog, _currentRow);
         }
         else if (direction == Direction.Down)
         {
            if (_currentRow != 0) _currentRow--;
            p.Y = GetNewYLocation(_frog, _currentRow);
         }
         else if (direction == Direction.Left)
         {
            p.X -= FROG_XSTEP;
         }
         else if (direction == Direction.Right)
         {
            p.X += FROG_XSTEP;
         }

         // make sure the frog doesn't go off either side
         if (p.X < 0) p.X = 0;
         // This clamps the right edge. For example, with a width of 600 and a frog 30 wide, X is
         // capped at 570.
         if (p.X + _frog.ActualWidth > this.Width) p.X = this.Width - _frog.ActualWidth;

         return p;
      }

      // for a given row and the sprite that's going in the row, calculate a new Y value for it
      public double GetNewYLocation(SpriteBase sprite, int rowIndex)
      {
         Rectangle row = _rows[rowIndex];
         double top = (double)row.GetValue(Canvas.TopProperty);
         // This centres the sprite vertically in its lane. For example, a 35 px lane and a 25 px
         // sprite give an offset of 5. A sprite taller than the lane is aligned to the lane's top.
         double yOffset = (row.Height - sprite.ActualHeight) / 2;
         if (yOffset < 0) yOffset = 0;
         return top + yOffset;
      }

      // move frog to a particular point.
      // this method verifies that the point is not off the screen.
      // if it is, the point is adjusted so that the frog doesn't find itself off the screen
      public void MoveFrog(Point p)
      {
         if (p.X + _frog.ActualWidth >= this.Width) p.X = this.Width - _frog.ActualWidth; else if (p.X <= 0) p.X = 0;
         if (p.Y >= this.Height) p.Y = this.Height; else if (p.Y <= 0) p.Y = 0;

         _frog.SetLocation(p);
      }

      // helper method to add a sprite
      void AddSprite(SpriteBase sprite, double x, double y)
      {
         sprite.X = x;
         sprite.Y = y;
         LayoutRoot.Children.Add(sprite);
      }

      // put the frog back in the first spot
      void ResetFrogLocation()
      {
         Point p = new Point();

         // start up at the first row
         _currentRow = 0;

         // place in the middle of the 3rd home
         double left = (double)_homes[2].GetValue(Canvas.LeftProperty);  // left edge of 3rd home
         double right = left + _homes[2].Width;  // right edge of 3rd home
         // Home 3 spans 270 to 330, so its centre is 300. The frog is placed at 300 minus half its
         // width.
         p.X = (left + (right - left) / 2) - (_frog.ActualWidth / 2);
         p.Y = GetNewYLocation(_frog, 0);

         _frog.SetLocation(p);
         // Every reset restarts the countdown, whether a home was filled or a life was lost.
         ResetGameTimer();
      }

      // this method basically runs the game
      void _mainLoop_Tick(object sender, EventArgs e)
      {
         // move all sprites/vehicles
         MoveSprites();

         // check if the frog is in the street or water lanes...6 is median...0 is starting point!
         if (_currentRow > 0 && _currentRow < 6)
         {
            // see if the frog is colliding
            if (CheckForCollisions())
            {
               KillFrog();
            }
         }
         // Rows 7 to 11 are water. The frog survives there only while it stands on a sprite, and
         // it also dies if it is carried past either side of the screen.
         if (_currentRow > 6 && _currentRow < 12)
         {
            _frog.WaterObject = GetObjectUnderFrog();
            if (_frog.WaterObject == null)
            {
               KillFrog();
            }
            if (_frog.X > this.Width || _frog.X < 0) KillFrog();
         }
         else
         {
            _frog.WaterObject = null;
         }
      }

       // subtract a life. if there are no lives left, freeze the game and display a game over message
      void KillFrog()
      {
         // Water and road checks run on every main-loop tick, so without this guard a single death
         // would take several lives in a row.
         if (_betweenLives) return;

         Lives -= 1;

         // On the last life no splash or splat image is shown, and the game-over branch below runs
         // instead.
         if (Lives != 0)  // no image if the frog's dead from fatal blow...just go to gameover
         {
            // display dead image based on what lane frog died in
            if (_currentRow > 6 && _currentRow < 12)
            {
               // frog is in water
               ShowImage(Splash);  // frog's underwater
            }
            if (_currentRow > 0 && _currentRow < 6)
            {
               // frog's in road
               ShowImage(Splat);  // frog's overrun by a vehicle
            }
         }

         if (Lives == 0)
         {
            // freeze the game...
            _timer.Stop();
            _mainLoop.Stop();
            // Unhooking the key handler freezes input along with the two stopped timers.
            this.KeyDown -= new KeyEventHandler(Page_KeyDown);

            this.Skull.Visibility = ConvertToVisibility(true);  // sit in front of game
            txtDead.Text = "Game Over";  // change message text
            txtDead.Visibility = ConvertToVisibility(true);  // sit in front of skull
 
            _frog.Visibility = ConvertToVisibility(false);
         }
         else
         {
            ResetFrogLocation();  // pop the frog back to start and keep going
         }
      }

      void explosion_ExplosionEnded(object sender, EventArgs e)
      {
         _betweenLives = false;
      }

      // if a sprite is found in the same lane as a frog, check to see if they're in collision
      bool CheckForCollisions()
      {
         // A sprite in the frog's lane counts as a hit when the frog's left or right edge falls
         // within the sprite's span, edges included.
         var values = _sprites.Where(x => x.Lane == _currentRow && ((_frog.X >= x.X && _frog.X <= x.X + x.ActualWidth) || ((_frog.X + _frog.ActualWidth) >= x.X && (_frog.X + _frog.ActualWidth) <= x.X + x.ActualWidth)));
         return values.Count() > 0;
      }

      // get the sprite that the frog is sitting on if the frog is on a log or turtle...if null, frog drowns
      SpriteBase GetObjectUnderFrog()
      {
         // The frog uses the same overlap rule to stand on a water object. If several overlap, the
         // first one in list order is used.
         var values = _sprites.Where(x => x.Lane == _currentRow && ((_frog.X >= x.X && _frog.X <= x.X + x.ActualWidth) || ((_frog.X + _frog.ActualWidth) >= x.X && (_frog.X + _frog.ActualWidth) <= x.X + x.ActualWidth)));
         if (values.Count() > 0)
            return values.First();
         else
            return null;
      }

      // create logs and turtles on the proper lanes
      void CreateWaterItems()
      {
         for (int row = 7; row <= 11; row++)
         {
            // start every time you get to a new lane
            bool startAsLeft = (_randomizer.Next(0, 11) % 2 == 0);  // random number between 0 and 10...if odd, start left, if even, start right

            double bufferZone = _randomizer.Next(0, 150);  // starting width
            // Next(5, 20) returns 5 to 19, so the speed is 0.5 to 1.9 px per tick. All sprites in
            // a lane share one speed, so they never catch each other.
            double xSpeed = _randomizer.Next(5, 20) * 0.1;

            // create logs and turtles on same row
            for (int num = 0; num < 4; num++)
            {
               SpriteBase sprite;

               // Next(0, 3) returns 0, 1 or 2. The values 0 and 2 pass this test, so about two in
               // three water items are logs.
               if (_randomizer.Next(0, 3) % 2 == 0)  // log
               {
                  LogSize size = (LogSize)_randomizer.Next(0, 3);
                  sprite = new Log(size, startAsLeft);
                  sprite.Lane = row;
               }
               else  // turtle
               {
                  TurtleType type = (TurtleType)_randomizer.Next(0, 3);
                  sprite = new Turtle(type, startAsLeft);
                  sprite.Lane = row;
               }

               // stop creating vehicles if we've gone beyond the visible screen
               if (bufferZone + sprite.ActualWidth >= this.Width)
               {
                  break;
               }

               sprite.X = bufferZone;
               sprite.XSpeed = xSpeed;
               sprite.Y = GetNewYLocation(sprite, row);
               LayoutRoot.Children.Add(sprite);
               _sprites.Add(sprite);

               // calculate the next random distance between the current vehicle, adding two vehicles wide...if any last vehicle wises to split the middle...
               int distance = _randomizer.Next((int)(_frog.ActualWidth * 2), (int)(_frog.ActualWidth * 3));
               bufferZone += sprite.ActualWidth + distance;
            }
         }
      }

      // create vehicles on the proper lanes
      void CreateVehicles()
      {
         for (int row = 1; row <= 5; row++)
         {
            // start every time you get to a new lane
            bool startAsLeft = (_randomizer.Next(0, 11) % 2 == 0);  // random number between 0 and 10...if odd, start left, if even, start right

            double bufferZone = _randomizer.Next(0, 150);  // starting width
            double xSpeed = _randomizer.Next(5, 20) * 0.1;  // ex. 50% = 0.5
   
            // create vehicles on same row
            for (int num = 0; num < 4; num++)
            {
               VehicleType vType = (VehicleType)_randomizer.Next(0, 5);
               Vehicle vehicle = new Vehicle(vType, startAsLeft);

               // stop creating vehicles if we've gone beyond the visible screen
               if (bufferZone + vehicle.ActualWidth >= this.Width)
               {
                  break;
               }

               vehicle.Lane = row;
               vehicle.X = bufferZone;
               vehicle.XSpeed = xSpeed;
               vehicle.Y = GetNewYLocation(vehicle, row);
               LayoutRoot.Children.Add(vehicle);
               _sprites.Add(vehicle);

               // calculate the next random distance between the current vehicle, adding two vehicles wide...if any last vehicle wises to split the middle...
               int distance = _randomizer.Next((int)(_frog.ActualWidth * 3), (int)(_frog.ActualWidth * 4));
               bufferZone += vehicle.ActualWidth + distance;
            }
         }
      }

      // move around all vehicles in Vehicles collection
      void MoveSprites()
      {
         // move vehicles along lane
         for (int i = 0; i < _sprites.Count; i++)
         {
            bool done = false;
            double X;

            SpriteBase sprite = _sprites[i];
            X = sprite.X;
            if (sprite.RightToLeft)
            {
               X -= sprite.XSpeed;
               // A sprite counts as done only when it is fully off screen. Right-to-left sprites
               // need their right edge past 0, and left-to-right sprites need their left edge past
               // the width.
               done = ((X + sprite.ActualWidth) < 0);
            }
            else
            {
               X += sprite.XSpeed;
               done = (X > this.Width);
            }

            // if veh has passed off the screen, remove it, create a new one to replace it offscreen, and add it to the screen
            if (done)
            {
               LayoutRoot.Children.Remove(sprite);

               // The test compares exact types. Any sprite that is neither a Vehicle nor a Log is
               // rebuilt as a Turtle.
               if (sprite.GetType() == typeof(Vehicle)) 
                  sprite = new Vehicle((VehicleType)_randomizer.Next(0, 5), sprite.RightToLeft);
               else if (sprite.GetType() == typeof(Log))
                  sprite = new Log((LogSize)_randomizer.Next(0, 3), sprite.RightToLeft);
               else
                  sprite = new Turtle((TurtleType)_randomizer.Next(0, 3), sprite.RightToLeft);

               // we need to get the last vehicle in the lane so that it knows how to adjust its position, whether it's left->right or vice versa
               var lastInLane = _sprites.Where(x => x.Lane == _sprites[i].Lane).OrderBy(x => x.X);

               if (sprite.RightToLeft)
               {
                  // For right-to-left lanes, the sprite with the largest X is the furthest one
                  // back. The new sprite is queued 50 to 149 px behind it when that sprite is
                  // still off or at the right edge. Otherwise the new sprite enters at the screen
                  // width.
                  SpriteBase last = lastInLane.Last();
                  double rightEdge = last.X + last.ActualWidth;

                  // if the left edge of a sprite is beyond the right edge of the screen, just start exactly at the beginning
                  if (rightEdge >= this.Width)
                     X = last.X + last.ActualWidth + _randomizer.Next(50, 150);
                  else
                     X = this.Width;  
               }
               else  // left to right
               {
                  // For left-to-right lanes, the sprite with the smallest X is the furthest one
                  // back, and the same rule applies mirrored on the left side.
                  SpriteBase last = lastInLane.First();
                  double leftEdge = last.X;

                  // if the right edge of a sprite is beyond the left edge of the screen, just start exactly at the beginning
                  if (leftEdge <= 0)
                     X = last.X - _randomizer.Next(50, 150) - sprite.ActualWidth;
                  else
                     X = 0 - sprite.ActualWidth;
               }

               // These reads still see the old sprite at _sprites[i], so they must stay before the
               // list is updated on the next lines.
               sprite.XSpeed = _sprites[i].XSpeed;  // keep speed
               sprite.Lane = _sprites[i].Lane;  // keep lane
               sprite.Y = GetNewYLocation(sprite, _sprites[i].Lane);
               _sprites[i] = sprite;  // update list

               LayoutRoot.Children.Add(sprite);
            }

            // have a fake boundary where we making a vehicle look like it's going to go behind the river (making it look like it appears as a gradual thing)
            if ((X + sprite.ActualWidth) >= this.Width)
            {
               if (sprite.X < this.Width)  // still in water
               {
                  // create a rectangle geometry to restrict the visible area of the object
                  RectangleGeometry r = new RectangleGeometry();
                  // The clip keeps only the part still on screen. For example, with a width of 600
                  // and X at 580, only the first 20 px stay visible.
                  r.Rect = new Rect(0, 0, this.Width - sprite.X, sprite.ActualHeight);

                  // assign the rectangle geometry to the Geometry property of the object
                  sprite.Clip = r;

                  // display the object
                  sprite.Visibility = Visibility.Visible;
               }
            }

            // move the frog along with logs
            if (_frog.WaterObject == sprite)
            {
               // The difference between the new X and the not-yet-updated sprite.X is this tick's
               // movement. Adding it to the frog carries the frog along with the log or turtle it
               // rides. This is why sprite.X is assigned only after this block.
               double deltaX = X - sprite.X;
               double newX = _frog.X + deltaX;
               Point p = new Point(newX, _frog.Y);
               MoveFrog(p);
            }

            // set new x coordinate
            sprite.X = X;
         }
      }

      // this method creates a bounds based on a user control
      public Rect UserControlBounds(SpriteBase sprite)
      {
         Point p = new Point(Convert.ToDouble(sprite.GetValue(Canvas.LeftProperty)), Convert.ToDouble(sprite.GetValue(Canvas.TopProperty)));
         Point r = new Point((Convert.ToDouble(sprite.GetValue(Canvas.LeftProperty)) + sprite.ActualWidth), (Convert.ToDouble(sprite.GetValue(Canvas.TopProperty)) + sprite.ActualHeight));
            
         return new Rect(p, r) { Width = sprite.ActualWidth, Height = sprite.ActualHeight };
      }

       // this method creates a bounds based on a rectangle
      public Rect UserControlBounds(Rectangle rectangle)
      {
         Point p = new Point((double)rectangle.GetValue(Canvas.LeftProperty), (double)rectangle.GetValue(Canvas.TopProperty));
         Point r = new Point(p.X + rectangle.Width, p.Y + rectangle.Height); 
         return new Rect(p, r);
      }

      // helper method to convert boolean status into visibility used by homes, dead frog text, lives...
      Visibility ConvertToVisibility(bool status)
      {
         if (status == false) return Visibility.Collapsed; else return Visibility.Visible;
      }

      #region properties
      public int Lives
      {
          get { return _lives; }
          set 
          {
             _lives = value;
             // Each life icon shows while at least that many lives remain, so zero lives hides all
             // three.
             Life1.Visibility = ConvertToVisibility(_lives >= 1);
             Life2.Visibility = ConvertToVisibility(_lives >= 2);
             Life3.Visibility = ConvertToVisibility(_lives >= 3);
          }
      }

      public int Score
      {
          get { return _score; }
          set { _score = value;
              txtScore.Text = string.Format("Score: {0}", _score);
          }
      }

      public int Level
      {
          get { return _level; }
          set { _level = value; }
      }
      #endregion
   }
}
