/*
 * A logical key that holds one virtual-key code and a label. Press hands the code to Send, which
 * either strokes it with Shift held around it or presses it alone through InputSimulator.
 * DisplayName changes raise PropertyChanged so a bound label updates; subclasses set the label and
 * reuse Send for other codes.
 */
using System;
using System.ComponentModel;
using WindowsInput;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// A key that sends one virtual-key code, with Shift held when asked to.
    /// </summary>
    public class VirtualKey : ILogicalKey
    {
        private readonly Boolean _withShift;
        private String _displayName;

        public event PropertyChangedEventHandler PropertyChanged;

        public VirtualKey(VirtualKeyCode keyCode, String displayName, Boolean withShift)
        {
            KeyCode = keyCode;
            // Set through the field, so no PropertyChanged is raised while constructing.
            _displayName = displayName;
            _withShift = withShift;
        }

        public VirtualKeyCode KeyCode { get; private set; }

        public String DisplayName
        {
            get { return _displayName; }
            protected set
            {
                _displayName = value;
                OnPropertyChanged("DisplayName");
            }
        }

        public virtual void Press()
        {
            Send(KeyCode, _withShift);
        }

        /// <summary>
        /// Static and taking a code, so a subclass can send a code other than its own KeyCode.
        /// </summary>
        protected static void Send(VirtualKeyCode keyCode, Boolean withShift)
        {
            if (withShift)
            {
                // Gives Shift down, key down and up, Shift up; e.g. VK_2 with Shift sends +SHIFT
                // +VK_2 -VK_2 -SHIFT.
                InputSimulator.SimulateModifiedKeyStroke(VirtualKeyCode.SHIFT, keyCode);
            }
            else
            {
                InputSimulator.SimulateKeyPress(keyCode);
            }
        }

        protected void OnPropertyChanged(String propertyName)
        {
            // Nothing is raised while no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
