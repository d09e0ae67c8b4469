using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace Frogger
{
    /// <summary>
    /// Remembers which keys are down, so handlers can ask instead of reading the event's key.
    /// </summary>
    public static class KeyState
    {
        private static HashSet<Key> _keysDown = new HashSet<Key>();

        // Hook this before any other key handler, so a press is already recorded when they ask.
        public static void HookEvents(UIElement element)
        {
            element.KeyDown += (s, e) => _keysDown.Add(e.Key);
            element.KeyUp += (s, e) => _keysDown.Remove(e.Key);
        }

        public static bool GetKeyState(Key key)
        {
            return _keysDown.Contains(key);
        }
    }
}
