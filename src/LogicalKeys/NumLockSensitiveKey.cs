/*
 * Sends one of two key codes, chosen by the selected label. While SelectedIndex is 1 a press sends
 * numLockKeyCode, with Shift held if numLockWithShift is set; otherwise the base press sends
 * keyCode alone. The index is set from outside, after the Num Lock key is pressed.
 */
using System;
using System.Collections.Generic;
using WindowsInput;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// A key labelled {letter, symbol} that sends its second key code while index 1 is selected.
    /// </summary>
    public class NumLockSensitiveKey : MultiCharacterKey
    {
        private readonly VirtualKeyCode _numLockKeyCode;
        private readonly Boolean _numLockWithShift;

        public NumLockSensitiveKey(VirtualKeyCode keyCode, IList<String> keyDisplays, VirtualKeyCode numLockKeyCode, Boolean numLockWithShift)
            : base(keyCode, keyDisplays)
        {
            _numLockKeyCode = numLockKeyCode;
            _numLockWithShift = numLockWithShift;
        }

        public override void Press()
        {
            // Only index 1 picks the second code; any other index, including 0, sends the first.
            if (SelectedIndex == 1)
            {
                // E.g. {"S", "+"} with OEM_PLUS and true sends +SHIFT +OEM_PLUS -OEM_PLUS -SHIFT.
                Send(_numLockKeyCode, _numLockWithShift);
            }
            else
            {
                base.Press();
            }
        }
    }
}
