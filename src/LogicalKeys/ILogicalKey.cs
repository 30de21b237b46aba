using System;
using System.ComponentModel;

namespace WpfKb.LogicalKeys
{
    /// <summary>
    /// What an on-screen key shows and does.
    /// </summary>
    public interface ILogicalKey : INotifyPropertyChanged
    {
        /// <summary>
        /// The label shown on the key; changes raise PropertyChanged.
        /// </summary>
        String DisplayName { get; }

        /// <summary>
        /// Sends the key's keystrokes.
        /// </summary>
        void Press();
    }
}
