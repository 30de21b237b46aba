using System;
using WindowsInput;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// A key that sends a key with a modifier held, e.g. Ctrl+Z.
    /// </summary>
    public class ChordKey : VirtualKey
    {
        private readonly VirtualKeyCode _modifierKeyCode;

        public ChordKey(String displayName, VirtualKeyCode modifierKeyCode, VirtualKeyCode keyCode)
            : base(keyCode, displayName, false)
        {
            _modifierKeyCode = modifierKeyCode;
        }

        public override void Press()
        {
            InputSimulator.SimulateModifiedKeyStroke(_modifierKeyCode, KeyCode);
        }
    }
}
