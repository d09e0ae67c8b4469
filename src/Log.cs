/*
 * Builds a log sprite whose size picks its image and dimensions and whose direction sets its
 * rotation. The constructor stores both arguments before InitializeComponent and Setup, because
 * Setup reads them and writes to the markup's img and rotateTransform elements.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Frogger
{
    public partial class Log : SpriteBase
    {       
        private LogSize _logSize; 

        public Log(LogSize logSize, bool rightToLeft)
        {
            _logSize = logSize;
            _rightToLeft = rightToLeft;

            InitializeComponent();
            Setup();
        }

        private void Setup()
        {
            string img = "media/";
            // Each MoveHorizontal call then shifts the log one unit, negated when it travels right
            // to left.
            XSpeed = 1;

            if (_logSize == LogSize.Small)
            {
                img += "log_small.png";
                _actualWidth = 109;
                _actualHeight = 33;
            }
            else if (_logSize == LogSize.Medium)
            {
                img += "log_medium.png";
                _actualWidth = 151;
                _actualHeight = 33;
            }
            else if (_logSize == LogSize.Large)
            {
                img += "log_large.png";
                _actualWidth = 238;
                _actualHeight = 34;
            }

            BitmapImage src = new BitmapImage(new Uri(img, UriKind.Relative));
            this.img.Source = src;

            if (!_rightToLeft)            
                rotateTransform.Angle = 180;             
            else
                rotateTransform.Angle = 0; 

            // Pivoting at the centre, 119 by 17 for a large log, turns the image in place rather
            // than swinging it off its Canvas position.
            rotateTransform.CenterY = _actualHeight * .5;
            rotateTransform.CenterX = _actualWidth * .5;

        }
    }
}
