using System.Windows;
using System.Windows.Controls;

namespace WpfKb.Controls
{
    /// <summary>
    /// Logika interakcji dla klasy FixedTouchScreenKeyboard.xaml
    /// </summary>
    public partial class FixedTouchScreenKeyboard : Border
    {
        /// <summary>
        /// Border subclass, so the keys go in LayoutGrid, not as direct content.
        /// </summary>
        public FixedTouchScreenKeyboard()
        {
            // Builds the XAML tree; LayoutGrid is null until this returns.
            InitializeComponent();
        }
    }
}
