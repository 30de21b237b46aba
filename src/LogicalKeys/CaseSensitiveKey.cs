using System;
using System.Collections.Generic;
using WindowsInput;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// A letter key labelled {lower case, upper case}, following Shift and Caps Lock.
    /// </summary>
    public class CaseSensitiveKey : MultiCharacterKey
    {
        public CaseSensitiveKey(VirtualKeyCode keyCode, IList<String> keyDisplays)
            : base(keyCode, keyDisplays)
        {
        }
    }
}
