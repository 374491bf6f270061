/*
 * Wires the StrokeTypeButtonControl children of StrokeTypeButtonStackPanel to the edit window and
 * the popup-closing handler. It also checks the button whose StrokeTypeValue equals the displayed
 * stroke type text.
 */
using CustomGridLineEditor.UserControls;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace CustomGridLineEditor;

public partial class StrokeTypeSelector
{
    public StrokeTypeSelector()
    {
        InitializeComponent();
    }
    
    public void SetStrokeTypeButtonControl(EditWindow window, StrokeTypeButtonControl.ClosePopupHandler ClosePopup)
    {
        foreach (var item in StrokeTypeButtonStackPanel.Children.OfType<StrokeTypeButtonControl>())
        {
            item.SetEditWindow(window);
            item.ClosePopup   += ClosePopup;
        }
    }
    
    public void SetStrokeTypeValue(TextBlock strokeTypeText)
    {
        foreach (var item in StrokeTypeButtonStackPanel.Children.OfType<StrokeTypeButtonControl>())
        {

            // Ordinal string equality on the TextBlock text, so the label must carry exactly the
            // same localized string as the button; any difference leaves every button unchecked.
            if (item.StrokeTypeValue == strokeTypeText.Text)
            {
                item.StrokeTypeCheckImage.Visibility = Visibility.Visible;
            }
            else
            {
                item.StrokeTypeCheckImage.Visibility = Visibility.Hidden;
            }
        }
    }
}
