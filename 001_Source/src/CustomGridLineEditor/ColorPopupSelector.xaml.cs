/*
 * Marks and wires the color swatches held in ColorPopupStackPanel. SetColorPopupItemControl hands
 * every ColorPopupItemControl child the edit window, the selection callback and the popup-closing
 * handler. SetColorPopupItemValue then gives the swatch matching the current color a highlight
 * border and clears the border on the others.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CustomGridLineEditor.UserControls;

namespace CustomGridLineEditor;

public partial class ColorPopupSelector
{
    public ColorPopupSelector()
    {
        InitializeComponent();
    }
    
    public void SetColorPopupItemValue(SolidColorBrush colorValue)
    {
        // Only Color is compared below, so setting Opacity on this copy does not change which
        // swatch matches.
        var value = new SolidColorBrush(colorValue.Color)
        {
            Opacity = 1
        };

        foreach (var item in ColorPopupStackPanel.Children.OfType<ColorPopupItemControl>())
        {
            if (item.ColorValue.Color == value.Color)
            {
                item.ColorItemButton.BorderBrush = new SolidColorBrush(Color.FromArgb(0x3D, 0xFF, 0xFF, 0xFF));

            }
            else
            {
                item.ColorItemButton.BorderBrush = Brushes.Transparent;
            }
                
        }
        
        
    }

    public void SetColorPopupItemControl(EditWindow window, Action<SolidColorBrush> onColorSelected, ColorPopupItemControl.ClosePopupHandler closePopup)
    {
        foreach (var item in ColorPopupStackPanel.Children.OfType<ColorPopupItemControl>())
        {
            item.SetEditWindow(window);
            item.OnColorSelected   =  onColorSelected;
            // The callback is replaced on each call, but the close handler is added again, so a
            // second call makes one click run it twice.
            item.ClosePopup += closePopup;
        }
    }
}
