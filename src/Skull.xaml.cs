/*
 * A bare user control that only loads its markup, not a SpriteBase.
 */
using System.Windows;
using System.Windows.Controls;

namespace Frogger
{
    public partial class Skull : UserControl
    { 
        public Skull()
        {
            // Required to initialize variables
            InitializeComponent();
        }        
    }
}
