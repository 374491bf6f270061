/*
 * Connects the OpacityButtonControl children of OpacityButtonStackPanel to the edit window and the
 * popup, and shows which opacity is current. Of the two setup overloads, only the three-argument
 * one assigns OnOpacitySelected; the other leaves that callback as it was.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace CustomGridLineEditor;

public partial class OpacitySelector
{
    public OpacitySelector()
    {
        InitializeComponent();
    }

    public void SetOpacityButtonControl(EditWindow window, OpacityButtonControl.ClosePopupHandler ClosePopup)
    {
        foreach (var item in OpacityButtonStackPanel.Children.OfType<OpacityButtonControl>())
        {
            item.SetEditWindow(window);
            // The handler is added, not replaced, so each further call subscribes it once more.
            item.ClosePopup   += ClosePopup;
        }
    }
    
    public void SetOpacityValue(double strokeOpacityValue)
    {
        foreach (var item in OpacityButtonStackPanel.Children.OfType<OpacityButtonControl>())
        {

            // Plain double equality: the passed value must exactly equal a button's OpacityValue,
            // for example 0.5 against 0.5, or that button shows no check mark.
            if (item.OpacityValue == strokeOpacityValue)
            {
                item.StrokeOpacityCheckImage.Visibility = Visibility.Visible;
            }
            else
            {
                item.StrokeOpacityCheckImage.Visibility = Visibility.Hidden;
            }
        }
    }
    
    public void SetOpacityButtonControl(EditWindow window, Action<double> onOpacitySelected, OpacityButtonControl.ClosePopupHandler closePopup)
	{
		foreach(var item in OpacityButtonStackPanel.Children.OfType<OpacityButtonControl>())
		{
			item.SetEditWindow(window);
			item.OnOpacitySelected   =  onOpacitySelected;
			item.ClosePopup += closePopup;
		}
	}
}
