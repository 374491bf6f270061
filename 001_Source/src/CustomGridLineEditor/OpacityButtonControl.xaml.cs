/*
 * Represents one opacity choice in a popup list. A click moves the check mark to this button among
 * its StackPanel siblings, passes OpacityValue to the OnOpacitySelected callback and then raises
 * ClosePopup. The owning selector supplies both the callback and the handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace CustomGridLineEditor;

public partial class OpacityButtonControl
{
    public static readonly DependencyProperty OpacityValueProperty = DependencyProperty.Register("OpacityValue", typeof(double), typeof(OpacityButtonControl));
    public double OpacityValue
    {
        get { return (double)GetValue(OpacityValueProperty); }
        set { SetValue(OpacityValueProperty, value); }
    }
    
    private EditWindow editWindow;

    public OpacityButtonControl()
    {
        InitializeComponent();
    }

    public void SetEditWindow(EditWindow window)
    {
        editWindow = window;
    }

    public Action<double> OnOpacitySelected { get; set; }

    public delegate void ClosePopupHandler();

    public event ClosePopupHandler ClosePopup;

    private void OpacityButton_Click(object sender, RoutedEventArgs e)
    {
        // If the control is not a direct child of a StackPanel, the click does nothing at all: the
        // check mark stays put, no callback runs and the popup stays open.
        var panel = Parent as StackPanel;
        if (panel == null) return;

        foreach (var child in panel.Children.OfType<OpacityButtonControl>())
        {
            child.StrokeOpacityCheckImage.Visibility = Visibility.Hidden;
        }
        StrokeOpacityCheckImage.Visibility = Visibility.Visible;
        
        OnOpacitySelected?.Invoke(OpacityValue);
        ClosePopup?.Invoke();
    }
}
