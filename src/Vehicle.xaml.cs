/*
 * Builds a road vehicle sprite from the five types handled here, each with its own image and size,
 * and orients it by direction. Unlike Log and Turtle, Setup leaves XSpeed at the base default of
 * 0, so MoveHorizontal adds nothing to X until XSpeed is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Frogger
{
    public partial class Vehicle : SpriteBase
    {
        VehicleType _vehicleType;
        
        public Vehicle(VehicleType vehicleType, bool rightToLeft)
        {
            _vehicleType = vehicleType;
            _rightToLeft = rightToLeft; 
            
            // InitializeComponent has to run before Setup, which writes to the markup's img and
            // rotateTransform elements.
            InitializeComponent();
            Setup();
        }

        private void Setup()
        {
            string img = "media/";            
           
            // A type outside these branches leaves the path as the bare folder and both sizes at
            // 0, which puts the pivot at 0,0.
            if (_vehicleType == VehicleType.BigRig)
            {
                img += "bigrig.png";
                _actualWidth = 74;
                _actualHeight = 36;
            }      
            else if(_vehicleType == VehicleType.Car)
            {
                img += "car.png";
                _actualWidth = 41;
                _actualHeight =  34;
            }
            else if (_vehicleType == VehicleType.HotRod)
            {
                img += "hotrod.png";
                _actualWidth = 46;
                _actualHeight = 47;
            }
            else if (_vehicleType == VehicleType.HotRod2)
            {
                img += "hotrod2.png";
                _actualWidth = 44;
                _actualHeight = 46;
            }
            else if (_vehicleType == VehicleType.Tractor)
            {
                img += "tractor.png";
                _actualWidth = 40;
                _actualHeight = 40;
            }
             

            BitmapImage src = new BitmapImage(new Uri(img, UriKind.Relative));
            this.img.Source = src;

            if(!_rightToLeft)            
                rotateTransform.Angle = 180;             
            else
                rotateTransform.Angle = 0;

            // For a Car the pivot is 20.5 by 17, half of 41 by 34, so the 180-degree turn keeps
            // the image over the same area.
            rotateTransform.CenterY = _actualHeight * .5;
            rotateTransform.CenterX = _actualWidth *.5;

        }

    }
}
