/*
 * Represents one thickness choice in a popup list. A click checks this button, unchecks its
 * StackPanel siblings, sends ThicknessValue straight to the edit window and raises ClosePopup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace CustomGridLineEditor;

public partial class ThicknessButtonControl
{
    public static readonly DependencyProperty ThicknessValueProperty = DependencyProperty.Register("ThicknessValue", typeof(double), typeof(ThicknessButtonControl));
    public double ThicknessValue
    {
        get { return (double)GetValue(ThicknessValueProperty); }
        set { SetValue(ThicknessValueProperty, value); }
    }
    
    private EditWindow editWindow;

    public ThicknessButtonControl()
    {
        InitializeComponent();
    }

    public void SetEditWindow(EditWindow window)
    {
        editWindow = window;
    }

    public delegate void ClosePopupHandler();

    public event ClosePopupHandler ClosePopup;

    private void ThicknessButton_Click(object sender, RoutedEventArgs e)
    {
        var panel = Parent as StackPanel;
        if (panel == null) return;

        // All siblings, this one included, are hidden first, so exactly one check mark in the
        // panel is visible afterwards.
        foreach (var child in panel.Children.OfType<ThicknessButtonControl>())
        {
            child.CheckImage.Visibility = Visibility.Hidden;
        }
        CheckImage.Visibility = Visibility.Visible;
        
        // There is no callback here. If SetEditWindow was not called, the thickness is dropped but
        // the popup still closes.
        editWindow?.setStrokeThickness(ThicknessValue);
        ClosePopup?.Invoke();
    }
}
