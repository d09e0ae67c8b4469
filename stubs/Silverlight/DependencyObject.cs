// Stand-in for Silverlight's element base types (System.Windows): dependency values, the element
// tree's common members and the key events that the host raises. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace System.Windows
{
    public sealed class DependencyProperty
    {
        internal DependencyProperty(Type propertyType, object defaultValue)
        {
            PropertyType = propertyType;
            DefaultValue = defaultValue;
        }

        internal Type PropertyType { get; }
        internal object DefaultValue { get; }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

        // An unset property reads its typed default.
        public object GetValue(DependencyProperty dp)
        {
            object value;
            return _values.TryGetValue(dp, out value) ? value : dp.DefaultValue;
        }

        /// <summary>
        /// Any value is stored without a check against the property's type; Silverlight's SetValue
        /// throws for a value of the wrong type.
        /// </summary>
        public void SetValue(DependencyProperty dp, object value)
        {
            _values[dp] = value;
        }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
        public double Opacity { get; set; } = 1.0;
        public Geometry Clip { get; set; }
        public Transform RenderTransform { get; set; }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        // Not in Silverlight: the host raises the keys it reads on the RootVisual.
        public void RaiseKeyDown(Key key)
        {
            Deployment.Current.Dispatcher.Run(() => KeyDown?.Invoke(this, new KeyEventArgs(key)));
        }

        public void RaiseKeyUp(Key key)
        {
            Deployment.Current.Dispatcher.Run(() => KeyUp?.Invoke(this, new KeyEventArgs(key)));
        }
    }

    public class FrameworkElement : UIElement
    {
        // The names that this element's XAML registered.
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;

        /// <summary>
        /// Only names that this element's own XAML registered are found, so asking a plain child of
        /// the loaded tree gives null, where Silverlight searches the whole namescope.
        /// </summary>
        public object FindName(string name)
        {
            object element;
            return Names.TryGetValue(name, out element) ? element : null;
        }
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        // The rectangle that two opposite corners span.
        public Rect(Point point1, Point point2)
            : this(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y),
                   Math.Abs(point2.X - point1.X), Math.Abs(point2.Y - point1.Y))
        {
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Left { get { return X; } }
        public double Top { get { return Y; } }
        public double Right { get { return X + Width; } }
        public double Bottom { get { return Y + Height; } }
    }
}
