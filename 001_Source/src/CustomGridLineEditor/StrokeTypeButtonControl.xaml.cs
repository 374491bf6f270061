/*
 * Represents one stroke style choice in a popup list. On click it moves the check mark among its
 * StackPanel siblings, turns StrokeTypeValue into a number pattern for the edit window and closes
 * the popup. The match is made against localized resource strings, so StrokeTypeValue must hold
 * the text for the current language.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Media;

namespace CustomGridLineEditor;

public partial class StrokeTypeButtonControl
{
    public static readonly DependencyProperty StrokeTypeValueProperty = DependencyProperty.Register("StrokeTypeValue", typeof(string), typeof(StrokeTypeButtonControl));
    public static readonly DependencyProperty StrokeTypeImageProperty = DependencyProperty.Register("StrokeTypeImage", typeof(ImageSource), typeof(StrokeTypeButtonControl));
    
    public string StrokeTypeValue
    {
        get { return (string)GetValue(StrokeTypeValueProperty); }
        set { SetValue(StrokeTypeValueProperty, value); }
    }
    
    public ImageSource StrokeTypeImage
    {
        get { return (ImageSource)GetValue(StrokeTypeImageProperty); }
        set { SetValue(StrokeTypeImageProperty, value); }
    }
    
    private EditWindow editWindow;

    public StrokeTypeButtonControl()
    {
        InitializeComponent();
    }

    public void SetEditWindow(EditWindow window)
    {
        editWindow = window;
    }
    
    public delegate void ClosePopupHandler();

    public event ClosePopupHandler ClosePopup;

    private void StrokeTypeButton_Click(object sender, RoutedEventArgs e)
    {
        var panel     = Parent as StackPanel;
        var strokeType = CommonFunction.GetLocalizeResource("Edit_StrokeType_Solid");
        // Without a StackPanel parent the handler returns before touching check marks, the edit
        // window or the popup.
        if (panel == null) return;

        foreach (var child in panel.Children.OfType<StrokeTypeButtonControl>())
        {
            child.StrokeTypeCheckImage.Visibility = Visibility.Hidden;
        }
        StrokeTypeCheckImage.Visibility = Visibility.Visible;
        
        strokeType = StrokeTypeValue;
        // Each branch looks the resource up again. A StrokeTypeValue matching none of the four
        // names sends nothing to the edit window, yet the check mark has already moved and the
        // popup still closes.
        if (strokeType == CommonFunction.GetLocalizeResource("Edit_StrokeType_Solid"))
        {
            // Solid is sent as an empty collection; the other three styles send two- or four-entry
            // patterns such as 4, 2 for Dash. If SetEditWindow was never called, editWindow is
            // null and the pattern is dropped.
            editWindow?.SetStrokeType(new DoubleCollection());
        }
        else if(strokeType == CommonFunction.GetLocalizeResource("Edit_StrokeType_Dash"))
        {
            editWindow?.SetStrokeType(new DoubleCollection { 4, 2 });
        }
        else if(strokeType == CommonFunction.GetLocalizeResource("Edit_StrokeType_Dot"))
        {
            editWindow?.SetStrokeType(new DoubleCollection { 1, 2 });
        }
        else if(strokeType == CommonFunction.GetLocalizeResource("Edit_StrokeType_DashDot"))
        {
            editWindow?.SetStrokeType(new DoubleCollection { 4, 2, 1, 2 });
        }
        ClosePopup?.Invoke();
    }
}
