// Stand-in for Silverlight's XAML build step: for each .xaml with x:Class, writes the other half
// of the partial class, with one internal field per x:Name and InitializeComponent().
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;

namespace Silverlight.Build
{
    [Generator]
    public class XamlGenerator : IIncrementalGenerator
    {
        private static readonly XNamespace XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";

        // Where the XAML's default namespace finds its types.
        private static readonly string[] Namespaces =
        {
            "System.Windows", "System.Windows.Controls", "System.Windows.Shapes", "System.Windows.Media"
        };

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var files = context.AdditionalTextsProvider.Where(f => f.Path.EndsWith(".xaml")).Combine(context.CompilationProvider);
            context.RegisterSourceOutput(files, (output, file) => Generate(output, file.Left, file.Right));
        }

        private static void Generate(SourceProductionContext output, AdditionalText file, Compilation compilation)
        {
            XElement root = XElement.Parse(file.GetText().ToString());
            string fullName = (string)root.Attribute(XamlNamespace + "Class");
            if (fullName == null)
                return;

            string fileName = Path.GetFileName(file.Path);
            int dot = fullName.LastIndexOf('.');
            var named = root.Descendants().Where(e => e.Attribute(XamlNamespace + "Name") != null)
                .Select(e => new { Name = e.Attribute(XamlNamespace + "Name").Value, Type = TypeOf(e.Name, compilation) })
                .ToList();

            var code = new StringBuilder();
            code.AppendLine("namespace " + fullName.Substring(0, dot));
            code.AppendLine("{");
            code.AppendLine("    partial class " + fullName.Substring(dot + 1) + " : " + TypeOf(root.Name, compilation));
            code.AppendLine("    {");
            foreach (var element in named)
                code.AppendLine("        internal " + element.Type + " " + element.Name + ";");
            code.AppendLine();
            code.AppendLine("        public void InitializeComponent()");
            code.AppendLine("        {");
            // Unlike the code Silverlight generates, InitializeComponent keeps no loaded flag, so
            // a second call loads the XAML again.
            code.AppendLine("            global::System.Windows.Application.LoadComponent(this, new global::System.Uri(\"/"
                + compilation.AssemblyName + ";component/" + fileName + "\", global::System.UriKind.Relative));");
            foreach (var element in named)
                code.AppendLine("            this." + element.Name + " = (" + element.Type + ")this.FindName(\"" + element.Name + "\");");
            code.AppendLine("        }");
            code.AppendLine("    }");
            code.AppendLine("}");
            output.AddSource(fileName + ".g.cs", code.ToString());
        }

        // "clr-namespace:Frogger" names the namespace itself; the default one is searched.
        private static string TypeOf(XName name, Compilation compilation)
        {
            string ns = name.NamespaceName;
            if (ns.StartsWith("clr-namespace:"))
                return "global::" + ns.Substring("clr-namespace:".Length).Split(';')[0] + "." + name.LocalName;
            // A type found in none of the four namespaces falls back to System.Windows here, while
            // Silverlight's build reports an unknown XAML type as an error.
            string found = Namespaces.FirstOrDefault(n => compilation.GetTypeByMetadataName(n + "." + name.LocalName) != null)
                ?? Namespaces[0];
            return "global::" + found + "." + name.LocalName;
        }
    }
}
