// Stand-in for the InputSimulator package's InputSimulator, which drives the Windows keyboard: an
// in-memory keyboard with the members this library calls. A Windows build uses the real assembly.
using System.Collections.Generic;

namespace WindowsInput
{
    /// <summary>
    /// An in-memory keyboard: which keys are down, which lock keys are on, and what it was sent.
    /// </summary>
    public static class InputSimulator
    {
        private static readonly HashSet<VirtualKeyCode> KeysDown = new HashSet<VirtualKeyCode>();
        private static readonly HashSet<VirtualKeyCode> LocksOn = new HashSet<VirtualKeyCode>();

        /// <summary>
        /// The key downs (true) and ups (false) sent to the keyboard, in order.
        /// </summary>
        public static readonly List<KeyValuePair<VirtualKeyCode, bool>> Sent = new List<KeyValuePair<VirtualKeyCode, bool>>();

        public static bool IsTogglingKeyInEffect(VirtualKeyCode keyCode)
        {
            return LocksOn.Contains(keyCode);
        }

        public static bool IsKeyDown(VirtualKeyCode keyCode)
        {
            return KeysDown.Contains(keyCode);
        }

        public static bool IsKeyDownAsync(VirtualKeyCode keyCode)
        {
            return KeysDown.Contains(keyCode);
        }

        public static void SimulateKeyDown(VirtualKeyCode keyCode)
        {
            Sent.Add(new KeyValuePair<VirtualKeyCode, bool>(keyCode, true));
            KeysDown.Add(keyCode);
            if (keyCode == VirtualKeyCode.NUMLOCK || keyCode == VirtualKeyCode.CAPITAL)
            {
                // A lock key switches its lock on each key down.
                if (!LocksOn.Remove(keyCode))
                {
                    LocksOn.Add(keyCode);
                }
            }
        }

        public static void SimulateKeyUp(VirtualKeyCode keyCode)
        {
            Sent.Add(new KeyValuePair<VirtualKeyCode, bool>(keyCode, false));
            KeysDown.Remove(keyCode);
        }

        public static void SimulateKeyPress(VirtualKeyCode keyCode)
        {
            SimulateKeyDown(keyCode);
            SimulateKeyUp(keyCode);
        }

        public static void SimulateModifiedKeyStroke(VirtualKeyCode modifierKeyCode, VirtualKeyCode keyCode)
        {
            SimulateKeyDown(modifierKeyCode);
            SimulateKeyPress(keyCode);
            SimulateKeyUp(modifierKeyCode);
        }
    }
}
