/*
 * Builds a WPF on-screen keyboard as a two-column Grid: a wide main section of letter keys that
 * switch to digits and symbols when NUM LOCK is on, and a narrow side section with arrows, undo,
 * new line and function-key action buttons. All keys are created in BeginInit, which also turns
 * NUM LOCK off when the keyboard starts; the Unloaded handler turns it back on. Every on-screen
 * key reports presses to one handler. That handler sends modifier presses to the shift, CAPS LOCK
 * or NUM LOCK routine, each of which sets SelectedIndex on the matching sensitive keys; any other
 * press releases the instantaneous modifiers. The three key lists are filled in BeginInit and read
 * by the handlers and by the animation property callback.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WindowsInput;
using WpfKb.LogicalKeys;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace WpfKb.Controls
{
    /// <summary>
    /// Visual OnScreenKeyboard that has the main keys and the directional keys in separate sections.
    /// </summary>
    public class OnScreenKeyBoardWithDirectionalAndNumSeparated : Grid
    {
        /// <summary>
        /// The ABNT C1 key ("/" on Brazilian keyboards), which has no named member in VirtualKeyCode.
        /// </summary>
        private const VirtualKeyCode ABNT_C1 = (VirtualKeyCode)0xC1;

        #region Fields
        /// <summary>
        /// Holds the main section and the directions section, in the order they are added to
        /// Children and given grid columns 0 and 1.
        /// </summary>
        private ObservableCollection<OnScreenKeyboardSection> _sections;
        /// <summary>
        /// Every logical key that derives from ModifierKeyBase, taken from _allLogicalKeys once
        /// both sections exist; the press handler and the synchronise and reset routines work only
        /// on this list.
        /// </summary>
        private List<ModifierKeyBase> _modifierKeys;
        /// <summary>
        /// The logical key behind each on-screen key, main section first and then directions. The
        /// shift, CAPS LOCK and NUM LOCK handlers filter this list by key type to decide which
        /// labels to switch.
        /// </summary>
        private List<ILogicalKey> _allLogicalKeys;
        /// <summary>
        /// Every visual key in both sections; used to attach the press handler and to pass on the
        /// AreAnimationsEnabled setting.
        /// </summary>
        private List<OnScreenKey> _allOnScreenKeys;
        #endregion

        #region Properties
        /// <summary>
        /// Dependency property for AreAnimationsEnabled.
        /// </summary>
        public static readonly DependencyProperty AreAnimationsEnabledProperty =
            DependencyProperty.Register(
                "AreAnimationsEnabled",
                typeof(Boolean),
                typeof(OnScreenKeyBoardWithDirectionalAndNumSeparated),
                new UIPropertyMetadata(
                    true,
                    new PropertyChangedCallback(OnAreAnimationsEnabledPropertyChanged)));

        /// <summary>
        /// Sets whether the OnScreenKeyboard key press/release animations are enabled.
        /// </summary>
        public Boolean AreAnimationsEnabled
        {
            get { return (Boolean)GetValue(AreAnimationsEnabledProperty); }
            set
            {
                // WPF calls OnAreAnimationsEnabledPropertyChanged only when the effective value
                // actually changes, so setting the same value twice does not touch the keys again.
                SetValue(AreAnimationsEnabledProperty, value);
            }
        }

        /// <summary>
        /// Called when AreAnimationsEnabled changes.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnAreAnimationsEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OnScreenKeyBoardWithDirectionalAndNumSeparated)d)._allOnScreenKeys
                .ForEach(x => x.AreAnimationsEnabled = (Boolean)e.NewValue);
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// The whole layout is built here rather than in a constructor, and base.BeginInit is
        /// called only after the sections, lists and subscriptions are in place.
        /// </summary>
        public override void BeginInit()
        {
            // If NUM LOCK is reported as toggled on, held, or down by asynchronous state, one
            // simulated press flips it, so the keyboard starts with NUM LOCK off before the
            // modifier keys are synchronised below.
            if (InputSimulator.IsTogglingKeyInEffect(VirtualKeyCode.NUMLOCK) || InputSimulator.IsKeyDown(VirtualKeyCode.NUMLOCK) || InputSimulator.IsKeyDownAsync(VirtualKeyCode.NUMLOCK))
            {
                InputSimulator.SimulateKeyPress(VirtualKeyCode.NUMLOCK);
            }

            // The Unloaded handler reverses the NUM LOCK change made above once the control leaves
            // the tree.
            Unloaded += OnScreenKeyBoardWithDirectionalAndNumSeparated_Unloaded;
            // Makes the keyboard its own focus scope, so WPF keeps the keyboard's logical focus
            // separate from the focus of the window around it.
            SetValue(FocusManager.IsFocusScopeProperty, true);

            _modifierKeys = new List<ModifierKeyBase>();

            _allLogicalKeys = new List<ILogicalKey>();
            _allOnScreenKeys = new List<OnScreenKey>();
            _sections = new ObservableCollection<OnScreenKeyboardSection>();

            OnScreenKeyboardSection mainSection = new OnScreenKeyboardSection();

            // Each NumLockSensitiveKey takes the key code sent with NUM LOCK off, the labels for
            // index 0 and 1, and the key code sent when index 1 is selected.
            // HandleNumLockKeyPressed sets index 1 while NUM LOCK is in effect. The last argument
            // is true for shifted symbols such as "+", "(" and "!" and false for "=", "-" and
            // digits, some of which share a key code with a true entry.
            ObservableCollection<OnScreenKey> mainKeys = new ObservableCollection<OnScreenKey>
            {
                new OnScreenKey
                {
                    // Example: with NUM LOCK off this key shows "Q" and sends VK_Q; with NUM LOCK
                    // on it shows "1" and sends NUMPAD1. The top row carries the digits 1 to 0 in
                    // this way.
                    GridRow = 0, GridColumn = 0, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_Q, new List<String> { "Q","1" }, VirtualKeyCode.NUMPAD1, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 1, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_W, new List<String> { "W", "2" }, VirtualKeyCode.NUMPAD2, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 2, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_E, new List<String> {  "E", "3" }, VirtualKeyCode.NUMPAD3, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 3, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_R, new List<String> { "R", "4" }, VirtualKeyCode.NUMPAD4, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 4, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_T, new List<String> { "T", "5" }, VirtualKeyCode.NUMPAD5, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 5, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_Y, new List<String> { "Y", "6" }, VirtualKeyCode.NUMPAD6, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 6, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_U, new List<String> {  "U","7" }, VirtualKeyCode.NUMPAD7, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 7, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_I, new List<String> { "I", "8" }, VirtualKeyCode.NUMPAD8, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 8, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_O, new List<String> { "O", "9" }, VirtualKeyCode.NUMPAD9, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 9, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_P, new List<String> { "P", "0" }, VirtualKeyCode.NUMPAD0, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 10, Key = new NumLockSensitiveKey(VirtualKeyCode.OEM_4, new List<String> { "´", "'" }, VirtualKeyCode.OEM_3, false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 11, Key = new VirtualKey(VirtualKeyCode.BACK, "apagar", false), GridWidth = new GridLength(2, GridUnitType.Star)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 0, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_A, new List<String> { "A", "-" }, VirtualKeyCode.OEM_MINUS, false)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 1, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_S, new List<String> { "S", "+" }, VirtualKeyCode.OEM_PLUS, true)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 2, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_D, new List<String> { "D", "*" }, VirtualKeyCode.MULTIPLY, false)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 3, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_F, new List<String> { "F", "=" }, VirtualKeyCode.OEM_PLUS, false)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 4, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_G, new List<String> { "G", "(" }, VirtualKeyCode.VK_9, true)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 5, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_H, new List<String> { "H", ")" }, VirtualKeyCode.VK_0, true)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 6, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_J, new List<String> {  "J","$" }, VirtualKeyCode.VK_4, true)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 7, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_K, new List<String> { "K", "&" }, VirtualKeyCode.VK_7, true)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 8, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_L, new List<String> { "L", "¨" }, VirtualKeyCode.VK_6, true)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 9, Key = new NumLockSensitiveKey(VirtualKeyCode.OEM_1, new List<String> { "Ç", "\"" }, VirtualKeyCode.OEM_3, true)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 10, Key = new NumLockSensitiveKey(VirtualKeyCode.OEM_7, new List<String> { "~", "^" }, VirtualKeyCode.OEM_7, true)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 11, Key = new VirtualKey(VirtualKeyCode.RETURN, "enter", false), GridWidth = new GridLength(2, GridUnitType.Star)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 0, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_Z, new List<String> {  "Z","\\" }, VirtualKeyCode.OEM_102, false)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 1, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_X, new List<String> { "X", "|" }, VirtualKeyCode.OEM_102, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 2, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_C, new List<String> { "C", "_" }, VirtualKeyCode.OEM_MINUS, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 3, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_V, new List<String> { "V", "!" }, VirtualKeyCode.VK_1, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 4, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_B, new List<String> { "B", "?" }, ABNT_C1, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 5, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_N, new List<String> { "N", "#" }, VirtualKeyCode.VK_3, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 6, Key = new NumLockSensitiveKey(VirtualKeyCode.VK_M, new List<String> { "M","%" }, VirtualKeyCode.VK_5, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 7, Key = new NumLockSensitiveKey(VirtualKeyCode.OEM_COMMA, new List<String> { ",", "<" }, VirtualKeyCode.OEM_COMMA, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 8, Key = new NumLockSensitiveKey(VirtualKeyCode.OEM_PERIOD, new List<String> { ".", ">" }, VirtualKeyCode.OEM_PERIOD, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 9, Key = new NumLockSensitiveKey(VirtualKeyCode.OEM_2, new List<String> { ";", ":" }, VirtualKeyCode.OEM_2, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 10, Key = new NumLockSensitiveKey(ABNT_C1, new List<String> { "/", "`" }, VirtualKeyCode.OEM_4, true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 11, Key = new VirtualKey(VirtualKeyCode.VK_2, "@", true)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 12, Key = new VirtualKey(VirtualKeyCode.F17, ".com.br", false)
                },
                new OnScreenKey
                {
                    GridRow = 3, GridColumn = 0, Key = new TogglingModifierKey("123...", VirtualKeyCode.NUMLOCK), GridWidth = new GridLength(2, GridUnitType.Star), AreAnimationsEnabled = false
                },
                new OnScreenKey
                {
                    GridRow = 3, GridColumn = 1, Key = new VirtualKey(VirtualKeyCode.SPACE,"espaço", false), GridWidth = new GridLength(5, GridUnitType.Star)
                }
            };

            // Assigning Keys gives the section its on-screen keys; column 0 places it in the left
            // grid column.
            mainSection.Keys = mainKeys;
            mainSection.SetValue(Grid.ColumnProperty, 0);
            _sections.Add(mainSection);

            // A width of 3 stars against the default 1 star of the directions column gives the
            // main section three quarters of the width.
            ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(3, GridUnitType.Star)
            });
            Children.Add(mainSection);

            // Logical and visual keys are appended in the same order, so both lists line up
            // section by section.
            _allLogicalKeys.AddRange(mainKeys.Select(x => x.Key));
            _allOnScreenKeys.AddRange(mainSection.Keys);

            // This brush is passed to the constructor of the "prosseguir" key below, which also
            // sets Background to red.
            SolidColorBrush goToColor = new SolidColorBrush(Color.FromRgb(240, 56, 56));

            // The side section holds a second RETURN key, a Ctrl+Z chord for undo, the four
            // arrows, and buttons that send the function keys F13 to F16 under action labels.
            OnScreenKeyboardSection directionsSection = new OnScreenKeyboardSection();
            ObservableCollection<OnScreenKey> directionKeys = new ObservableCollection<OnScreenKey>
            {
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 0, Key = new VirtualKey(VirtualKeyCode.RETURN, "nova Linha", false)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 1, Key = new ChordKey("desfazer",  VirtualKeyCode.CONTROL, VirtualKeyCode.VK_Z)
                },
                new OnScreenKey
                {
                    GridRow = 0, GridColumn = 2, Key = new VirtualKey(VirtualKeyCode.F16, "limpar tudo", false)
                },

                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 0, Key = new VirtualKey(VirtualKeyCode.F13, "virar placa", false)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 1, Key = new VirtualKey(VirtualKeyCode.UP, "acima", false)
                },
                new OnScreenKey
                {
                    GridRow = 1, GridColumn = 2, Key = new VirtualKey(VirtualKeyCode.F14, "trocar estilo", false)
                },

                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 0, Key = new VirtualKey(VirtualKeyCode.LEFT, "esquerda", false)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 1, Key = new VirtualKey(VirtualKeyCode.DOWN, "abaixo", false)
                },
                new OnScreenKey
                {
                    GridRow = 2, GridColumn = 2, Key = new VirtualKey(VirtualKeyCode.RIGHT, "direita", false)
                },
                new OnScreenKey(goToColor)
                {
                    GridRow = 3, GridColumn = 0, Key = new VirtualKey(VirtualKeyCode.F15, "prosseguir", false), Background = Brushes.Red
                }

            };

            directionsSection.Keys = directionKeys;
            // Column 1 places this section to the right of the main section.
            directionsSection.SetValue(Grid.ColumnProperty, 1);

            _sections.Add(directionsSection);
            // A ColumnDefinition with no width given defaults to 1 star, against 3 stars for the
            // main column.
            ColumnDefinitions.Add(new ColumnDefinition());
            Children.Add(directionsSection);

            // Done after both sections are added, so the modifier list built next covers keys from
            // both columns.
            _allLogicalKeys.AddRange(directionKeys.Select(x => x.Key));
            _allOnScreenKeys.AddRange(directionsSection.Keys);

            // Filtering by type collects every modifier in either section, whatever its position
            // in the layout.
            _modifierKeys.AddRange(_allLogicalKeys.OfType<ModifierKeyBase>());

            // One handler serves every key. Subscribing only here means keys added to a section
            // later would not raise it.
            _allOnScreenKeys.ForEach(x => x.OnScreenKeyPress += OnScreenKeyPress);

            // Runs after the NUM LOCK press at the top, so the modifier keys pick up the state
            // that press left behind.
            SynchroniseModifierKeyState();

            // Called last so WPF begins initialisation only once the layout is complete.
            base.BeginInit();
        }

        /// <summary>
        /// Turns NUM LOCK back on only if it is neither toggled on nor held, so leaving the
        /// keyboard restores the state that BeginInit switched off.
        /// </summary>
        void OnScreenKeyBoardWithDirectionalAndNumSeparated_Unloaded(object sender, RoutedEventArgs e)
        {
            if (!InputSimulator.IsTogglingKeyInEffect(VirtualKeyCode.NUMLOCK) && !InputSimulator.IsKeyDown(VirtualKeyCode.NUMLOCK) && !InputSimulator.IsKeyDownAsync(VirtualKeyCode.NUMLOCK))
            {
                InputSimulator.SimulateKeyPress(VirtualKeyCode.NUMLOCK);
            }
        }

        /// <summary>
        /// Runs for every on-screen key press. Modifier presses go to the routine for their key
        /// code. Any other press releases the instantaneous modifiers, and in both cases those
        /// modifiers are then synchronised.
        /// </summary>
        private void OnScreenKeyPress(DependencyObject sender, OnScreenKeyEventArgs e)
        {
            // Modifiers whose code is not SHIFT, CAPITAL or NUMLOCK match no branch and leave the
            // labels unchanged.
            if (e.OnScreenKey.Key is ModifierKeyBase)
            {
                ModifierKeyBase modifierKey = (ModifierKeyBase)e.OnScreenKey.Key;
                if (modifierKey.KeyCode == VirtualKeyCode.SHIFT)
                {
                    HandleShiftKeyPressed(modifierKey);
                }
                else if (modifierKey.KeyCode == VirtualKeyCode.CAPITAL)
                {
                    HandleCapsLockKeyPressed(modifierKey);
                }
                else if (modifierKey.KeyCode == VirtualKeyCode.NUMLOCK)
                {
                    HandleNumLockKeyPressed(modifierKey);
                }
            }
            else
            {
                // A normal key press ends the one-shot effect of any instantaneous modifier that
                // was in effect.
                ResetInstantaneousModifierKeys();
            }

            // Brings each instantaneous modifier back in line with the real key state after the
            // press has been handled.
            _modifierKeys.OfType<InstantaneousModifierKey>().ToList().ForEach(x => x.SynchroniseKeyState());
        }
        #endregion

        /// <summary>
        /// Synchronises the modifier keys of the keyboard with their actual state.
        /// </summary>
        private void SynchroniseModifierKeyState()
        {
            // Runs once in BeginInit, so every modifier's state matches the actual keyboard when
            // the control starts.
            _modifierKeys.ForEach(x => x.SynchroniseKeyState());
        }

        /// <summary>
        /// Resets the instantaneous modifier keys.
        /// </summary>
        private void ResetInstantaneousModifierKeys()
        {
            // ToList takes a copy of the filtered keys before the loop, so pressing a key inside
            // it does not change the sequence being walked.
            _modifierKeys.OfType<InstantaneousModifierKey>().ToList()
                .ForEach(x =>
                {
                    if (x.IsInEffect)
                    {
                        // Pressing a modifier that is in effect simulates a second press, which
                        // releases it; modifiers not in effect are left alone.
                        x.Press();
                    }
                });
        }

        /// <summary>
        /// Handles when the the shift key is pressed.
        /// </summary>
        /// <param name="shiftKey">The key definition for the shift key;</param>
        private void HandleShiftKeyPressed(ModifierKeyBase shiftKey)
        {
            //Update the keys to the selected index according to the current state of CAPS_LOCK and shift key.

            _allLogicalKeys.OfType<CaseSensitiveKey>().ToList().ForEach(x =>
            {
                // CaseSensitiveKey picks index 1 when exactly one of CAPS LOCK and shift is
                // active. Example: CAPS LOCK on and shift in effect gives true XOR true = false,
                // so index 0 is used; CAPS LOCK on and shift off gives index 1.
                x.SelectedIndex = InputSimulator.IsTogglingKeyInEffect(VirtualKeyCode.CAPITAL) ^ shiftKey.IsInEffect ? 1 : 0;
            });
            // ShiftSensitiveKey follows shift alone and ignores CAPS LOCK.
            _allLogicalKeys.OfType<ShiftSensitiveKey>().ToList().ForEach(x => x.SelectedIndex = shiftKey.IsInEffect ? 1 : 0);
        }

        /// <summary>
        /// Handles when the CAPS LOCK key is pressed.
        /// </summary>
        /// <param name="capsLockKey">The key definition for the CAPS LOCK key.</param>
        private void HandleCapsLockKeyPressed(ModifierKeyBase capsLockKey)
        {
            //Update the keys to the selected index according to the current state of CAPS_LOCK and shift key.
            _allLogicalKeys.OfType<CaseSensitiveKey>().ToList().ForEach(x =>
            {
                // Here shift is read from the asynchronous key state rather than from a modifier
                // key object, and CAPS LOCK comes from the key just pressed. The XOR rule matches
                // HandleShiftKeyPressed.
                x.SelectedIndex = capsLockKey.IsInEffect ^ InputSimulator.IsKeyDownAsync(VirtualKeyCode.SHIFT) ? 1 : 0;
            });
        }

        /// <summary>
        /// Handles when the NUM LOCK key is pressed.
        /// </summary>
        /// <param name="numLockKey">The key definition for the NUM LOCK key.</param>
        private void HandleNumLockKeyPressed(ModifierKeyBase numLockKey)
        {
            //Update the keys to the selected index according to the current state of NUM_LOCK.
            _allLogicalKeys.OfType<NumLockSensitiveKey>().ToList().ForEach(x =>
            {
                // Example: after NUM LOCK takes effect, every NumLockSensitiveKey moves to index
                // 1, so the Q key shows "1" and sends NUMPAD1; when it is released they all return
                // to index 0.
                x.SelectedIndex = numLockKey.IsInEffect ? 1 : 0;
            });
        }
    }
}
