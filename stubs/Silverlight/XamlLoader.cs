// Stand-in for Silverlight's XAML parser behind Application.LoadComponent: builds a component's
// tree from the .xaml that its assembly embeds. Only what the game's views use.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    internal class XamlLoader
    {
        private static readonly XNamespace XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        private readonly object _component;
        private readonly FrameworkElement _nameScope;

        public XamlLoader(object component)
        {
            _component = component;
            _nameScope = component as FrameworkElement;
        }

        // "/Frogger;component/Page.xaml" names the embedded resource "Page.xaml".
        public void Load(Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            string name = path.Substring(path.IndexOf(";component/") + ";component/".Length);
            using (Stream stream = _component.GetType().Assembly.GetManifestResourceStream(name))
            {
                Fill(_component, XElement.Load(stream));
            }
        }

        // Sets the element's attributes on the target and adds its children.
        private void Fill(object target, XElement element)
        {
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string name = attribute.Name.LocalName;
                int dot = name.IndexOf('.');
                if (attribute.Name == XamlNamespace + "Name")
                {
                    _nameScope.Names[attribute.Value] = target;
                }
                else if (attribute.Name.Namespace == XamlNamespace)
                {
                    // x:Class is the build step's.
                }
                else if (dot > 0)
                {
                    // An attached property such as Canvas.Left.
                    Type owner = TypeOf(element.GetDefaultNamespace() + name.Substring(0, dot));
                    DependencyProperty dp = (DependencyProperty)owner.GetField(name.Substring(dot + 1) + "Property").GetValue(null);
                    ((DependencyObject)target).SetValue(dp, Convert(attribute.Value, dp.PropertyType));
                }
                else
                {
                    // An attribute naming no property fails here with a NullReferenceException,
                    // where Silverlight's parser throws XamlParseException.
                    PropertyInfo property = target.GetType().GetProperty(name);
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
                }
            }

            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                int dot = name.IndexOf('.');
                if (dot > 0)
                {
                    // A property element such as Image.RenderTransform.
                    target.GetType().GetProperty(name.Substring(dot + 1)).SetValue(target, Create(child.Elements().Single()));
                }
                else if (target is Panel)
                {
                    ((Panel)target).Children.Add((UIElement)Create(child));
                }
                else
                {
                    // Any other child is set on a property named Content; Silverlight picks the
                    // property from the type's ContentProperty attribute.
                    target.GetType().GetProperty("Content").SetValue(target, Create(child));
                }
            }
        }

        // A game type loads its own XAML in its constructor.
        private object Create(XElement element)
        {
            object created = Activator.CreateInstance(TypeOf(element.Name));
            Fill(created, element);
            return created;
        }

        // "clr-namespace:Frogger" types come from the component's assembly, the rest from this one.
        private Type TypeOf(XName name)
        {
            string ns = name.NamespaceName;
            if (ns.StartsWith("clr-namespace:"))
                return _component.GetType().Assembly.GetType(ns.Substring("clr-namespace:".Length).Split(';')[0] + "." + name.LocalName, true);
            // A default-namespace element is matched by short name against every public type of
            // this assembly, whatever its namespace; Silverlight maps the default XAML namespace
            // to fixed CLR namespaces.
            return typeof(UIElement).Assembly.GetTypes().First(t => t.IsPublic && t.Name == name.LocalName);
        }

        private static object Convert(string value, Type type)
        {
            if (type == typeof(Brush))
            {
                System.Drawing.Color color = System.Drawing.ColorTranslator.FromHtml(value);
                return new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
            }
            if (type == typeof(ImageSource))
                return new BitmapImage(new Uri(value, UriKind.RelativeOrAbsolute));
            if (type.IsEnum)
                return Enum.Parse(type, value);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
