/*
 * Enum listing three turtle kinds: Double, Triple and Diving.
 */
using System;

namespace Frogger 
{
    public enum TurtleType
    {
        Double,
        Triple,
        Diving
    }
}
