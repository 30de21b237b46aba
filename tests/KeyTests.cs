/*
 * xUnit tests that build keys, press them and compare the keystrokes InputSimulator recorded,
 * rendered as a string by Sent. The record is emptied when each test starts and by every Sent
 * call, so each assertion sees only what happened since the previous one. Lock and key-down state
 * is static and not reset here, which is why the Num Lock test forces Num Lock off first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using WindowsInput;
using WpfKb.LogicalKeys;
using Xunit;

namespace WpfKb.Tests
{
    /// <summary>
    /// The keys as the keyboard builds them, pressed against the in-memory InputSimulator.
    /// </summary>
    public class KeyTests
    {
        public KeyTests()
        {
            // Sent is static and shared, so clearing it here keeps keystrokes from earlier tests
            // out of this one.
            InputSimulator.Sent.Clear();
        }

        /// <summary>
        /// What reached the keyboard since the last call: "+KEY" a key down, "-KEY" a key up.
        /// </summary>
        private static String Sent()
        {
            // Each record is a key code with true for down; a plain press of VK_Q renders as
            // "+VK_Q -VK_Q".
            String sent = String.Join(" ", InputSimulator.Sent.Select(x => (x.Value ? "+" : "-") + x.Key));
            InputSimulator.Sent.Clear();
            return sent;
        }

        [Fact]
        public void LetterKeySendsItsKeyCode()
        {
            // SelectedIndex starts at 0, so VK_Q is sent rather than NUMPAD1.
            new NumLockSensitiveKey(VirtualKeyCode.VK_Q, new List<String> { "Q", "1" }, VirtualKeyCode.NUMPAD1, false).Press();

            Assert.Equal("+VK_Q -VK_Q", Sent());
        }

        [Fact]
        public void NumLockKeySwitchesLabelsAndKeyCodes()
        {
            TogglingModifierKey numLock = new TogglingModifierKey("123...", VirtualKeyCode.NUMLOCK);
            List<NumLockSensitiveKey> keys = new List<NumLockSensitiveKey>
            {
                new NumLockSensitiveKey(VirtualKeyCode.VK_S, new List<String> { "S", "+" }, VirtualKeyCode.OEM_PLUS, true),
                new NumLockSensitiveKey(VirtualKeyCode.VK_F, new List<String> { "F", "=" }, VirtualKeyCode.OEM_PLUS, false)
            };
            // As the keyboard starts: Num Lock forced off, then the toggling key synchronised.
            if (InputSimulator.IsTogglingKeyInEffect(VirtualKeyCode.NUMLOCK))
            {
                // Num Lock may still be on from an earlier test; one press turns it off, so the
                // toggle starts from a known state.
                InputSimulator.SimulateKeyPress(VirtualKeyCode.NUMLOCK);
            }
            // After the forced press this reads off, so IsInEffect starts false to match.
            numLock.SynchroniseKeyState();
            // Drops the forcing press from the record, so the next assertion covers only the
            // toggle and the key presses.
            Sent();

            // Each press is followed by the keyboard's NUM LOCK handler.
            numLock.Press();
            // Index 1 while Num Lock is on, 0 while it is off.
            keys.ForEach(x => x.SelectedIndex = numLock.IsInEffect ? 1 : 0);
            Assert.True(InputSimulator.IsTogglingKeyInEffect(VirtualKeyCode.NUMLOCK));
            Assert.Equal("+ =", String.Join(" ", keys.Select(x => x.DisplayName)));
            keys.ForEach(x => x.Press());
            // The first key has numLockWithShift true, so its OEM_PLUS is wrapped in Shift; the
            // second sends OEM_PLUS alone.
            Assert.Equal("+NUMLOCK -NUMLOCK +SHIFT +OEM_PLUS -OEM_PLUS -SHIFT +OEM_PLUS -OEM_PLUS", Sent());

            numLock.Press();
            keys.ForEach(x => x.SelectedIndex = numLock.IsInEffect ? 1 : 0);
            Assert.False(InputSimulator.IsTogglingKeyInEffect(VirtualKeyCode.NUMLOCK));
            // With Num Lock off, index 0 is selected again, so the label reverts and VK_S is sent.
            Assert.Equal("S", keys[0].DisplayName);
            keys[0].Press();
            Assert.Equal("+NUMLOCK -NUMLOCK +VK_S -VK_S", Sent());
        }

        [Fact]
        public void ShiftedAndChordKeysHoldTheirModifier()
        {
            new VirtualKey(VirtualKeyCode.VK_2, "@", true).Press();
            new ChordKey("desfazer", VirtualKeyCode.CONTROL, VirtualKeyCode.VK_Z).Press();

            // Each key's code falls between its modifier's down and up.
            Assert.Equal("+SHIFT +VK_2 -VK_2 -SHIFT +CONTROL +VK_Z -VK_Z -CONTROL", Sent());
        }

        [Fact]
        public void InstantaneousModifierGoesDownThenUp()
        {
            InstantaneousModifierKey shift = new InstantaneousModifierKey("shift", VirtualKeyCode.SHIFT);

            shift.Press();
            Assert.True(shift.IsInEffect);
            Assert.True(InputSimulator.IsKeyDownAsync(VirtualKeyCode.SHIFT));
            shift.Press();
            // Only the second press sent a key up, so Shift now reads as up and the flag follows
            // it.
            shift.SynchroniseKeyState();
            Assert.False(shift.IsInEffect);
            // Two presses give one down and one up, not a full press each.
            Assert.Equal("+SHIFT -SHIFT", Sent());
        }

        [Fact]
        public void SelectedIndexSwitchesTheShownLabel()
        {
            CaseSensitiveKey key = new CaseSensitiveKey(VirtualKeyCode.VK_A, new List<String> { "a", "A" });
            List<String> changed = new List<String>();
            key.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            key.SelectedIndex = 1;

            Assert.Equal("A", key.DisplayName);
            // One set of the index raises exactly one change, named DisplayName; SelectedIndex
            // raises none of its own.
            Assert.Equal(new[] { "DisplayName" }, changed);
        }
    }
}
