/*
 * Holds a modifier down across presses. The first Press sends only a key down, the next only a key
 * up, and IsInEffect flips after each one, so it tells which comes next. SynchroniseKeyState
 * resets that flag from the reported key-down state.
 */
using System;
using WindowsInput;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// A modifier that is held down between presses, e.g. Shift.
    /// </summary>
    public class InstantaneousModifierKey : ModifierKeyBase
    {
        public InstantaneousModifierKey(String displayName, VirtualKeyCode keyCode)
            : base(displayName, keyCode)
        {
        }

        public override void Press()
        {
            if (IsInEffect)
            {
                InputSimulator.SimulateKeyUp(KeyCode);
            }
            else
            {
                InputSimulator.SimulateKeyDown(KeyCode);
            }
            // The flip comes after sending, so the branch above saw the old state: off sends the
            // down, on sends the up.
            IsInEffect = !IsInEffect;
        }

        public override void SynchroniseKeyState()
        {
            IsInEffect = InputSimulator.IsKeyDownAsync(KeyCode);
        }
    }
}
