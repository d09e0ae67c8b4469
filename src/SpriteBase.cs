using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Frogger
{
    /// <summary>
    /// Base for every moving piece. Subclasses must fill _actualWidth and _actualHeight, because
    /// wrapping and the size properties read those fields, not the measured layout.
    /// </summary>
    public class SpriteBase : UserControl
    {
        private double _xSpeed = 0;
        private double _ySpeed = 0;
        private double _velocity = 0;
        private double _angle = 0;
        private int _lane = 0;
        /// <summary>
        /// Subclass constructors set this before their setup runs; outside code can only read it.
        /// </summary>
        protected bool _rightToLeft = false;

        protected double _actualWidth ;
        protected double _actualHeight ;

        public int Lane
        {
            get { return _lane;}
            set { _lane = value;}
        }
        public SpriteBase()
        {}

        ////////////////////////////////////////
        /// Location properties go here... /////
        ////////////////////////////////////////
        // The sprite's X Location        
        public virtual double X
        {
            get { return (double)GetValue(Canvas.LeftProperty); }
            set { SetValue(Canvas.LeftProperty, value); }
        }

        /// <summary>
        /// These return the fixed pixel sizes a subclass stored and hide the framework's measured
        /// ActualHeight and ActualWidth. They stay zero if a subclass never sets them.
        /// </summary>
        public double ActualHeight 
        { 
            get { return _actualHeight;} 
        }

        public double ActualWidth
        {
            get { return _actualWidth; }
        }

        // The sprite's Y Location        
        public virtual double Y
        {
            get { return (double)GetValue(Canvas.TopProperty); }
            set { SetValue(Canvas.TopProperty, value); }
        }

        // Set the sprite with a Point.  Ease of use feature.
        public void SetLocation(Point p)
        {
            X = p.X;
            Y = p.Y;
        }

        ////////////////////////////////////////
        ///  Various speed/movement stuff. /////
        ////////////////////////////////////////
        // Friendly horizontal speed.
        public double XSpeed
        {
            get { return _xSpeed; }
            set { _xSpeed = value; }
        }

        // Friendly vertical speed.
        public double YSpeed
        {
            get { return _ySpeed; }
            set { _ySpeed = value; }
        }
        
        // Ships and other 'powered' objects may find this useful.
        public double Velocity
        {
            get { return _velocity; }
            set { _velocity = value; }
        }

        // Another property that may help out with projectiles.
        public double Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        ////////////////////////////////////////
        /// Active/Visiblity properties ////////
        ////////////////////////////////////////
        // Active sprites are visible, inactive ones are collapsed.
        public virtual bool IsActive
        {
            // Anything other than Visible counts as inactive, and a collapsed sprite takes no
            // layout space.
            get { return (Visibility == Visibility.Visible) ? true : false;}
            set
            {
                if (value)
                    Visibility = Visibility.Visible;
                else Visibility = Visibility.Collapsed;
            }
        }

        // Dimensions of the sprite.  Override this is scaling is an issue.
        public virtual double getWidth
        {
            get { return this.Width;}
            set { this.Width = value;}
        }

        // Dimensions of the sprite.  Override this is scaling is an issue.
        public virtual double getHeight
        {
            get { return this.Height; }
            set { this.Height = value;}
        }

        // A property for figuring out where on the screen this object is, and what portion of the screen it takes up.
        public Rect Bounds
        {
            // Built from Canvas.Left and Canvas.Top plus getWidth and getHeight, not the fixed
            // pixel sizes, so it follows the Width and Height set on the control.
            get
            {
                double w = getWidth;
                double h = getHeight;

                Point p = new Point(Convert.ToDouble(this.GetValue(Canvas.LeftProperty)),Convert.ToDouble(this.GetValue(Canvas.TopProperty)));
                Point p2 = new Point(Convert.ToDouble(this.GetValue(Canvas.LeftProperty)) + w, Convert.ToDouble(this.GetValue(Canvas.TopProperty)) + h);
                return new Rect(p, p2);
            }
        }

        public bool RightToLeft
        {
            get { return _rightToLeft;}            
        }

        /// <summary>
        /// Moves XSpeed pixels per call and wraps at the parent's edges. With a 500-wide parent, a
        /// sprite moving right resets to 0 once X reaches 500. A 109-wide log moving left jumps to
        /// 500 once X reaches -109, when it is fully off screen.
        /// </summary>
        public void MoveHorizontal(UserControl parent)
        {            
            double xPos = X;

            double direction = 1;
            
            if (_rightToLeft)
                direction *= -1;

            xPos += (XSpeed * direction);

            // On right edge
            if (xPos >= parent.Width)
                xPos = 0;
            // On left edge
            else if (xPos + _actualWidth  <= 0)
                xPos = parent.Width;

            X = xPos;
        }
    }
}
