using System;
using WindowsInput;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// A modifier key (Shift, Caps Lock, Num Lock) that knows whether it is in effect.
    /// </summary>
    public abstract class ModifierKeyBase : VirtualKey
    {
        private Boolean _isInEffect;

        protected ModifierKeyBase(String displayName, VirtualKeyCode keyCode)
            : base(keyCode, displayName, false)
        {
        }

        public Boolean IsInEffect
        {
            get { return _isInEffect; }
            protected set
            {
                _isInEffect = value;
                OnPropertyChanged("IsInEffect");
            }
        }

        /// <summary>
        /// Reads the key's state from the keyboard.
        /// </summary>
        public abstract void SynchroniseKeyState();
    }
}
