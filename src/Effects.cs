/*
 * Plays a one-shot explosion animation on a given canvas. The constructor places the control at
 * the given position, shows the first frame and starts a 50 ms timer. Each tick then shows the
 * next of the 15 shared frames. After the last frame, the next tick stops the timer, takes the
 * control off the canvas and raises ExplosionEnded.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows;

namespace Frogger
{
    public class Effects : ContentControl
    {
        /// <summary>
        /// The canvas this control adds itself to and later removes itself from.
        /// </summary>
        private Canvas _canvas = null;
        /// <summary>
        /// Index of the next frame to show; reaching explosionImages.Length marks the animation as
        /// finished.
        /// </summary>
        private int curExplosionImage = 0;
        private Image explosionImage = new Image();           // Holds the image onscreen

        public EventHandler ExplosionEventHandler;

        /// <summary>
        /// Raised once, after the control has left the canvas; handlers receive the timer as
        /// sender, not this control.
        /// </summary>
        public event EventHandler ExplosionEnded;

        /// <summary>
        /// Creating an instance is enough to play the explosion; left and top are canvas
        /// coordinates.
        /// </summary>
        public Effects(Canvas c, double left, double top)
        {
            // Frame 0 shows here and is set again on the first tick, since the counter is still 0
            // then.
            explosionImage.Source = explosionImages[curExplosionImage];// Set first explosion image
            this.Content = explosionImage;          /// Set content for root

            _canvas = c;                            // Create Pointer to Main Canvas
            _canvas.Children.Add(this);             // Add Element to Main Canvas

            Canvas.SetLeft(this, left);             // Set start X position
            Canvas.SetTop(this, top);               // Set start Y Position

            DispatcherTimer t = new DispatcherTimer();
            t.Interval = TimeSpan.FromMilliseconds(50); // 50 milliseconds
            t.Tick += new EventHandler(t_Tick);
            t.Start();                              // Start the timer
        }

        /// <summary>
        /// Ticks 1 to 15 show frames 0 to 14, and tick 16 ends the effect, about 800 ms after
        /// construction.
        /// </summary>
        void t_Tick(object sender, EventArgs e)
        {
            // Checked before indexing, so the counter never reads past the array.
            if (curExplosionImage == explosionImages.Length) // if at end of animation
            {
                ((DispatcherTimer)sender).Stop();                    // one shot: no more ticks
                _canvas.Children.Remove(this);                       // remove from screen
                if (ExplosionEnded != null)
                {
                    ExplosionEnded(sender, e); // Call the ExplosionEvent
                }
            }
            else
            {
                explosionImage.Source = explosionImages[curExplosionImage]; // Set next image
                curExplosionImage++;
            }
        }

        /// <summary>
        /// Shared by all instances; array order is playback order and its length sets the frame
        /// count.
        /// </summary>
        static BitmapImage[] explosionImages = 
        {
            new BitmapImage(new Uri("media/explosion1.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion2.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion3.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion4.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion5.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion6.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion7.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion8.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion9.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion10.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion11.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion12.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion13.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion14.png",UriKind.RelativeOrAbsolute)),
            new BitmapImage(new Uri("media/explosion15.png",UriKind.RelativeOrAbsolute))
        };
    }
}
