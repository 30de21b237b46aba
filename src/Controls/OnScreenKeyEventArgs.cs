using System;
using System.Windows;

namespace WpfKb.Controls
{
    /// <summary>
    /// Handles an on-screen key press.
    /// </summary>
    public delegate void OnScreenKeyPressEventHandler(DependencyObject sender, OnScreenKeyEventArgs e);

    /// <summary>
    /// Tells which on-screen key was pressed.
    /// </summary>
    public class OnScreenKeyEventArgs : EventArgs
    {
        public OnScreenKeyEventArgs(OnScreenKey onScreenKey)
        {
            OnScreenKey = onScreenKey;
        }

        public OnScreenKey OnScreenKey { get; private set; }
    }
}
