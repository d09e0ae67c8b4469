/*
 * Defines the frog sprite, a SpriteBase with a fixed size that can hold a reference to one other
 * sprite.
 */
using System.Windows;
using System.Windows.Controls;

namespace Frogger
{
    public partial class Frog : SpriteBase
    {
        private SpriteBase _waterObject;
        public SpriteBase WaterObject
        {
            get
            {
                return _waterObject;
            }

            set
            {
                _waterObject = value;
            }
        }

        public Frog()
        {
            InitializeComponent(); 

            // These sizes back ActualWidth, ActualHeight and the wrap test in MoveHorizontal;
            // Bounds uses Width and Height instead.
            _actualWidth = 46;
            _actualHeight = 38;
        }        
    }
}
