/*
 * Bundles a radio button with its label and filename text block under an index, so that one call
 * switches all three between an active look and a dimmed look.
 */
using System.Windows;
using System.Windows.Controls;

namespace CustomGridLineEditor
{
    /// <summary>
    /// Class for custom radio button to load group data
    /// </summary>
    internal class CustomRadioComponent
    {
        public CustomRadioComponent(int _index, RadioButton _opt, Label _lbl, TextBlock _filename)
        {
            index = _index;
            opt = _opt;
            label = _lbl;
            filename = _filename;
        }

        /// <summary>
        /// Set enable/disable item
        /// </summary>
        public void SetEnable(bool _status)
        {
            // Disabling also unchecks the button, so a disabled entry never stays selected.
            // Enabling restores the colors but leaves the filename text alone, so a "-" set by an
            // earlier disable remains until the caller writes a name.
            opt.IsEnabled = _status;
            if (_status)
            {
                label.Foreground = System.Windows.Media.Brushes.White;
                filename.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(179, 179, 179));
            }
            else
            {
                opt.IsChecked = false;
                label.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(102, 102, 102));
                filename.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(102, 102, 102));
                filename.Text = "-";
            }
        }
        public int index { set; get; }
        public RadioButton opt { set; get; }
        public Label label { set; get; }
        public TextBlock filename{ set; get; }
    }
    
}
