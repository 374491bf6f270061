/*
 * Wires the ThicknessButtonControl children of ThicknessButtonStackPanel to the edit window and
 * the popup-closing handler. It also checks only the buttons whose ThicknessValue exactly equals
 * the current thickness.
 */
using CustomGridLineEditor.UserControls;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace CustomGridLineEditor;

public partial class StrokeThicknessSelector
{
    public StrokeThicknessSelector()
    {
        InitializeComponent();
    }
    
    public void SetThicknessButtonControl(EditWindow window, ThicknessButtonControl.ClosePopupHandler ClosePopup)
    {
        foreach (var item in ThicknessButtonStackPanel.Children.OfType<ThicknessButtonControl>())
        {
            item.SetEditWindow(window);
            // The handler is added, not replaced, so each further call subscribes it once more.
            item.ClosePopup += ClosePopup;
        }
    }
    
    public void SetThicknessValue(double strokeThicknessValue)
    {
        foreach (var item in ThicknessButtonStackPanel.Children.OfType<ThicknessButtonControl>())
        {

            if (item.ThicknessValue == strokeThicknessValue)
            {
                item.CheckImage.Visibility = Visibility.Visible;
            }
            else
            {
                item.CheckImage.Visibility = Visibility.Hidden;
            }
        }
    }
}
