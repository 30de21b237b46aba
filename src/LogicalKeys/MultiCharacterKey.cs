/*
 * Keeps a list of labels and shows the one SelectedIndex picks; setting the index replaces
 * DisplayName, which raises PropertyChanged, while Press stays the base key's.
 */
using System;
using System.Collections.Generic;
using WindowsInput;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// A key with several labels, of which SelectedIndex picks the one shown.
    /// </summary>
    public abstract class MultiCharacterKey : VirtualKey
    {
        private readonly IList<String> _keyDisplays;
        private Int32 _selectedIndex;

        /// <summary>
        /// keyDisplays[0] is the starting label, so the list needs at least one entry.
        /// </summary>
        protected MultiCharacterKey(VirtualKeyCode keyCode, IList<String> keyDisplays)
            : base(keyCode, keyDisplays[0], false)
        {
            _keyDisplays = keyDisplays;
        }

        public Int32 SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                _selectedIndex = value;
                // Only DisplayName raises a change here; SelectedIndex itself raises none, and the
                // index must lie within the list.
                DisplayName = _keyDisplays[value];
            }
        }
    }
}
