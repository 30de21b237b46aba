using System;
using WindowsInput;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// A lock key, e.g. Num Lock, that each press switches on or off.
    /// </summary>
    public class TogglingModifierKey : ModifierKeyBase
    {
        public TogglingModifierKey(String displayName, VirtualKeyCode keyCode)
            : base(displayName, keyCode)
        {
        }

        public override void Press()
        {
            InputSimulator.SimulateKeyPress(KeyCode);
            // The keyboard's handlers read IsInEffect right after Press, so it holds the new lock
            // state at once rather than waiting for the system to report it.
            IsInEffect = !IsInEffect;
        }

        public override void SynchroniseKeyState()
        {
            IsInEffect = InputSimulator.IsTogglingKeyInEffect(KeyCode);
        }
    }
}
