/*
 * A single color swatch in a color popup. Changing ColorValue sets the swatch's outline: black
 * gets a gray stroke and a faint white border, and every other color gets a transparent stroke. A
 * click clears the border on every sibling swatch in the same StackPanel, marks this one, reports
 * the choice through OnColorSelected and then raises ClosePopup.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace CustomGridLineEditor.UserControls
{
    /// <summary>
    /// カラーポップアップ用の項目として使用するユーザーコントロールです。
    /// </summary>
    public partial class ColorPopupItemControl : UserControl
    {
        /// <summary>
        /// When set, this item stands for "no color", and a click reports null instead of
        /// ColorValue.
        /// </summary>
        public ImageSource? NoColorValue
        {
            get { return (ImageSource?)GetValue(NoColorValueProperty); }
            set { SetValue(NoColorValueProperty, value); }
        }
        public static readonly DependencyProperty NoColorValueProperty =
            DependencyProperty.Register("NoColorValue", typeof(ImageSource), typeof(ColorPopupItemControl), new PropertyMetadata(null));

        public SolidColorBrush? ColorValue
        {
            get { return (SolidColorBrush?)GetValue(ColorValueProperty); }
            set { SetValue(ColorValueProperty, value); }
        }
        /// <summary>
        /// Defaults to Transparent, which is also what a click reports if no color was ever
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty ColorValueProperty =
            DependencyProperty.Register("ColorValue", typeof(SolidColorBrush), typeof(ColorPopupItemControl), new PropertyMetadata(Brushes.Transparent, OnColorValueChanged));

        public Brush? Stroke
        {
            get { return (Brush?)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }
        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register("Stroke", typeof(Brush), typeof(ColorPopupItemControl), new PropertyMetadata(Brushes.Transparent));

        public delegate void ClosePopupHandler();

        public event ClosePopupHandler? ClosePopup;

        /// <summary>
        /// Called with the chosen brush, or with null for the no-color item, before the popup is
        /// asked to close.
        /// </summary>
        public Action<SolidColorBrush?>? OnColorSelected { get; set; }

        private EditWindow editWindow;

        public ColorPopupItemControl()
        {
            InitializeComponent();
        }

        public void SetEditWindow(EditWindow window)
        {
            editWindow = window;
        }

        /// <summary>
        /// A black swatch gets a gray stroke of RGB 118,118,118 and a border of white at alpha 61.
        /// </summary>
        private static void OnColorValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ColorPopupItemControl control)
            {
                if (((SolidColorBrush)e.NewValue).Color == Colors.Black)
                {
                    control.Stroke = new SolidColorBrush(Color.FromRgb(118, 118, 118));
                    control.ColorItemButton.BorderBrush = new SolidColorBrush(Color.FromArgb(61, 255, 255, 255));
                }
                else
                {
                    control.Stroke = Brushes.Transparent;
                }
            }
        }

        private void ColorItemButton_Click(object sender, RoutedEventArgs e)
        {
            // The selection highlight works only among siblings in a StackPanel; with any other
            // parent the click does nothing.
            if (Parent is not StackPanel parentStackPanel)
            {
                return;
            }

            // 兄弟要素のBorderBrushを初期化する
            var colorPopupItemControls = parentStackPanel.Children.OfType<ColorPopupItemControl>();
            foreach (var control in colorPopupItemControls)
            {
                // This resets this control's own button too, and the line after it then marks it
                // as the selected one.
                control.ColorItemButton.BorderBrush = Brushes.Transparent;
            }

            ColorItemButton.BorderBrush = new SolidColorBrush(Color.FromArgb(61, 255, 255, 255));

            if (NoColorValue != null)
            {
                OnColorSelected?.Invoke(null);
            }
            else
            {
                OnColorSelected?.Invoke(ColorValue);
            }

            ClosePopup?.Invoke();
        }
    }
}
