/*
 * Builds a turtle sprite the same way as Log: the constructor records type and direction,
 * InitializeComponent creates the img and rotateTransform elements, and Setup picks the image file
 * and size, fixes the speed at 1 and sets the rotation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Frogger
{
    /// <summary>
    /// Turtles are 'lane 0' vehicles.  They swim in the water and 
    /// are used to transport the frog across to safety.
    /// </summary>
    public partial class Turtle : SpriteBase
    {

        private TurtleType _turtleType;

        public Turtle(TurtleType turtleType, bool rightToLeft)
        {
            _turtleType = turtleType;
            _rightToLeft = rightToLeft;          
          
            InitializeComponent();
            Setup();
        }

        private void Setup()
        {
            string img = "media/";
            XSpeed = 1;

            // The width chosen here drives wrapping in MoveHorizontal: a right-to-left triple
            // turtle reaching an X of -129 or less jumps to the parent's Width.
            if (_turtleType == TurtleType.Double)
            {
                img += "turtles_double.png";
                _actualWidth = 85;
                _actualHeight = 39;
            }
            else if (_turtleType == TurtleType.Triple)
            {
                img += "turtles_triple.png";
                _actualWidth = 129;
                _actualHeight = 39;
            }
            else if (_turtleType == TurtleType.Diving)
            {
                img += "turtles_diving.png";
                _actualWidth = 85;
                _actualHeight = 25;
            }

            BitmapImage src = new BitmapImage(new Uri(img, UriKind.Relative));
            this.img.Source = src;
            

            // Only left-to-right turtles are turned; the direction of travel comes from
            // _rightToLeft in MoveHorizontal, not from this angle.
            if(!_rightToLeft)            
                rotateTransform.Angle = 180;             
            else
                rotateTransform.Angle = 0; 

            rotateTransform.CenterY = _actualHeight * .5;
            rotateTransform.CenterX = _actualWidth * .5;
        }
        

        
        
    }
}
