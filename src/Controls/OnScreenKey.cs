using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using WpfKb.LogicalKeys;

namespace WpfKb.Controls
{
    /// <summary>
    /// One key of an on-screen keyboard: it shows its logical key's label and presses that key
    /// when touched or clicked.
    /// </summary>
    public class OnScreenKey : Border
    {
        private readonly Border _keySurface;
        private readonly TextBlock _label;
        private ILogicalKey _key;

        /// <summary>
        /// Raised after the logical key has been pressed.
        /// </summary>
        public event OnScreenKeyPressEventHandler OnScreenKeyPress;

        public OnScreenKey()
            : this(Brushes.WhiteSmoke)
        {
        }

        /// <param name="keyColor">The colour of the key's face.</param>
        public OnScreenKey(Brush keyColor)
        {
            // Keystrokes go to the focused element, so a key never takes the focus itself.
            Focusable = false;
            AreAnimationsEnabled = true;
            GridWidth = new GridLength(1, GridUnitType.Star);
            Padding = new Thickness(2);
            _label = new TextBlock
            {
                FontSize = 16,
                TextAlignment = TextAlignment.Center,
                TextWrapping = TextWrapping.Wrap,
                VerticalAlignment = VerticalAlignment.Center
            };
            _keySurface = new Border
            {
                Background = keyColor,
                BorderBrush = Brushes.Gray,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(4),
                RenderTransform = new ScaleTransform(),
                RenderTransformOrigin = new Point(0.5, 0.5),
                Child = _label
            };
            Child = _keySurface;
        }

        public Int32 GridRow { get; set; }

        public Int32 GridColumn { get; set; }

        /// <summary>
        /// The key's share of its row's width.
        /// </summary>
        public GridLength GridWidth { get; set; }

        public Boolean AreAnimationsEnabled { get; set; }

        public ILogicalKey Key
        {
            get { return _key; }
            set
            {
                _key = value;
                _label.SetBinding(TextBlock.TextProperty, new Binding("DisplayName") { Source = value });
            }
        }

        protected override void OnTouchDown(TouchEventArgs e)
        {
            base.OnTouchDown(e);
            e.Handled = true;
            PressKey();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // A touch also arrives here as a promoted mouse press; OnTouchDown has pressed it.
            if (e.StylusDevice == null)
            {
                e.Handled = true;
                PressKey();
            }
        }

        private void PressKey()
        {
            if (AreAnimationsEnabled)
            {
                DoubleAnimation pressAndRelease = new DoubleAnimation(0.9, TimeSpan.FromMilliseconds(80)) { AutoReverse = true };
                _keySurface.RenderTransform.BeginAnimation(ScaleTransform.ScaleXProperty, pressAndRelease);
                _keySurface.RenderTransform.BeginAnimation(ScaleTransform.ScaleYProperty, pressAndRelease);
            }
            Key.Press();
            OnScreenKeyPress?.Invoke(this, new OnScreenKeyEventArgs(this));
        }
    }
}
