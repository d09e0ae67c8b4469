// Stand-in for Silverlight namespaces that the game names in usings but whose types it never
// calls: one placeholder type each, so the usings resolve.
namespace System.Windows.Ink
{
    internal class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard
    {
    }
}

namespace System.Windows.Documents
{
    internal class Run
    {
    }
}
