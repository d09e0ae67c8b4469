// Stand-in for Silverlight's keyboard input (System.Windows.Input): the keys the game reads.
using System;

namespace System.Windows.Input
{
    public enum Key
    {
        Left,
        Up,
        Right,
        Down
    }

    public class KeyEventArgs : EventArgs
    {
        public KeyEventArgs(Key key)
        {
            Key = key;
        }

        public Key Key { get; }
        public bool Handled { get; set; }
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
}
