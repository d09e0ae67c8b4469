/*
 * Enum listing three log sizes: Small, Medium and Large.
 */
namespace Frogger
{
    public enum LogSize
    {
        Small,
        Medium,
        Large
    }
}
