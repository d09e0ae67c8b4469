/*
 * Enum naming four directions: Up, Down, Left and Right.
 */
namespace Frogger
{
    public enum Direction
    {
        Up,
        Down,
        Left,
        Right
    }
}
