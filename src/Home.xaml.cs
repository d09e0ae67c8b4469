/*
 * Defines a 60 by 65 home sprite whose Vacant flag toggles its image: when occupied the image
 * shows, and when vacant it is hidden.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Frogger
{
    public partial class Home : SpriteBase
    {
        private bool _vacant = true;
        public Home()
        {
            InitializeComponent();
            _actualHeight = 65;
            _actualWidth = 60;
        }

        public bool Vacant
        {
            get { return _vacant; }
            set
            {
                _vacant = value;
                // Opacity values of 1 or more render fully opaque, so 100 acts as 1.
                if (!value)
                    image.Opacity = 100;
                else image.Opacity = 0;
            }

        }
    }
}
