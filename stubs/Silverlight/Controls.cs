// Stand-in for Silverlight's controls (System.Windows.Controls) and shapes (System.Windows.Shapes):
// the element tree and the values the game reads back. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls
{
    /// <summary>
    /// Adding an element that already has a parent is accepted here; Silverlight throws for it.
    /// </summary>
    public class UIElementCollection : List<UIElement>
    {
    }

    public class Panel : FrameworkElement
    {
        public UIElementCollection Children { get; } = new UIElementCollection();
        public Brush Background { get; set; }
    }

    public class Canvas : Panel
    {
        public static readonly DependencyProperty LeftProperty = new DependencyProperty(typeof(double), 0.0);
        public static readonly DependencyProperty TopProperty = new DependencyProperty(typeof(double), 0.0);
        public static readonly DependencyProperty ZIndexProperty = new DependencyProperty(typeof(int), 0);

        public static void SetLeft(UIElement element, double length)
        {
            element.SetValue(LeftProperty, length);
        }

        public static void SetTop(UIElement element, double length)
        {
            element.SetValue(TopProperty, length);
        }
    }

    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        public Brush Foreground { get; set; }
        public double FontSize { get; set; }
    }

    public class ProgressBar : FrameworkElement
    {
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        /// <summary>
        /// Value is not kept between Minimum and Maximum here, unlike Silverlight's ProgressBar,
        /// which coerces it.
        /// </summary>
        public double Value { get; set; }
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
    }
}
