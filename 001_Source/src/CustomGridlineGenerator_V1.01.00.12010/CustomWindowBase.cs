using CustomGridLineEditor;
using System.Windows;
namespace CustomGridLineEditor
{
    public class CustomWindowBase : Window
    {
        // 画面表示イベント
        public delegate void OnShownStatusChanged();
        public static event OnShownStatusChanged OnShownStatus;

        public CustomWindowBase(OnShownStatusChanged onShownStatusChanged)
        {
            Loaded += (sender, e) =>
                {
                    Activate();
                    // 歯車アイコンを非表示
                    CommonFunction.HideIcon(this);
                    if (null != onShownStatusChanged)
                    {
                        onShownStatusChanged(); 
                    }
                };
        }
    }
}
