/*
 * Lets the user pick a drawing tool: each button click is mapped by the button's Name to an
 * EditWindow.DrawType and announced through DrawTypeSelected.
 */
using System.Windows;
using System.Windows.Controls;

namespace CustomGridLineEditor.UserControls;

/// <summary>
///     Interaction logic for DrawTypeSelector.xaml
/// </summary>
public partial class DrawTypeSelector
{
    public delegate void DrawTypeSelectedDelegate(EditWindow.DrawType drawType);

    /// <summary>
    /// Starting with an empty delegate means raising the event needs no null check, even with no
    /// subscribers.
    /// </summary>
    public event DrawTypeSelectedDelegate DrawTypeSelected = delegate { };

    public DrawTypeSelector()
    {
        InitializeComponent();
    }

    private void drawType_Click(object sender, RoutedEventArgs e)
    {
        var button = sender as Button;
        if (button == null) return;

        // Names not listed here are ignored. drawType_Line maps to VariableLine rather than a
        // member named Line.
        switch (button.Name)
        {
            case "drawType_Rectangle":
                DrawTypeSelected(EditWindow.DrawType.Rectangle);
                break;
            case "drawType_Ellipse":
                DrawTypeSelected(EditWindow.DrawType.Ellipse);
                break;
            case "drawType_Line":
                DrawTypeSelected(EditWindow.DrawType.VariableLine);
                break;
            case "drawType_Curve":
                DrawTypeSelected(EditWindow.DrawType.Curve);
                break;
        }
    }
}
