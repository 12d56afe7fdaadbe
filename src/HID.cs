/*
 * Declares an internal class HID that has no members.
 */
using System.Timers;

namespace BellaTor
{
    internal class HID
    {
    }
}
