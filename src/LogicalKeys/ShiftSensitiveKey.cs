using System;
using System.Collections.Generic;
using WindowsInput;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// A key labelled {unshifted, shifted}, following Shift alone.
    /// </summary>
    public class ShiftSensitiveKey : MultiCharacterKey
    {
        public ShiftSensitiveKey(VirtualKeyCode keyCode, IList<String> keyDisplays)
            : base(keyCode, keyDisplays)
        {
        }
    }
}
