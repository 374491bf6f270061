/*
 * Builds the localized rows shown in the shortcut key help window and opens the online guide on
 * request. The constructor creates each row from resource keys through
 * CommonFunction.GetLocalizeResource, and only then sets the window as its own DataContext, so the
 * bindings find the finished list. If the browser cannot be opened, a notification dialog appears,
 * and the list is dimmed while that dialog is shown.
 */
using System.Windows;
using System.Collections.Generic;

namespace CustomGridLineEditor
{
    /// <summary>
    /// One row of the shortcut list: a category heading, an action name and the key operation, all
    /// as display text.
    /// </summary>
    public class ShortcutKeyItem
    {
        public ShortcutKeyItem(string category, string action, string operation)
        {
            Category = category;
            Action = action;
            Operation = operation;
        }

        public string Category { get; set; }
        public string Action { get; set; }
        public string Operation { get; set; }
    }

    /// <summary>
    /// ShortcutKeyWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ShortcutKeyWindow : CustomWindowBase
    {
        private const string HELP_GUIDE_URL = "https://helpguide.example/di/gridline_2420/v1/h_zz/index.html";

        /// <summary>
        /// This property raises no change notification, so replacing the list after the constructor
        /// would not update the bindings.
        /// </summary>
        public List<ShortcutKeyItem> ShortcutKeyItems { get; set; }

        /// <summary>
        /// リソース文字列から ShortcutKeyItem を生成します。
        /// </summary>
        private ShortcutKeyItem GetShortcutKeyItemByResource(string category, string action, string operation)
        {
            return new ShortcutKeyItem(CommonFunction.GetLocalizeResource(category),
                                       CommonFunction.GetLocalizeResource(action),
                                       CommonFunction.GetLocalizeResource(operation));
        }

        public ShortcutKeyWindow(Window owner, OnShownStatusChanged onShownStatusChanged = null) : base(onShownStatusChanged)
        {
            InitializeComponent();

            Owner = owner;

            // ショートカットキー一覧を作成
            ShortcutKeyItems =
            [
                // 一般 
                GetShortcutKeyItemByResource("ShortcutKey_SubTitle_General", "ShortcutKey_Undo", "ShortcutKey_Undo_Operation"),
                // オブジェクトの操作
                GetShortcutKeyItemByResource("ShortcutKey_SubTitle_ObjectOperation", "ShortcutKey_Copy", "ShortcutKey_Copy_Operation"),
                GetShortcutKeyItemByResource("", "ShortcutKey_Paste", "ShortcutKey_Paste_Operation"),
                GetShortcutKeyItemByResource("", "ShortcutKey_Delete", "ShortcutKey_Delete_Operation"),
                GetShortcutKeyItemByResource("ShortcutKey_SubTitle_ObjectMove", "ShortcutKey_Centering", "ShortcutKey_Centering_Operation"),
                GetShortcutKeyItemByResource("", "ShortcutKey_Adjustment", "ShortcutKey_Adjustment_Operation"),
                // 描画中のガイド
                GetShortcutKeyItemByResource("ShortcutKey_SubTitle_DrawingGuide", "ShortcutKey_AlignStraightLine", "ShortcutKey_AlignStraightLine_Operation"),
                // オブジェクトのリサイズ中のガイド
                GetShortcutKeyItemByResource("ShortcutKey_SubTitle_ResizingGuide", "ShortcutKey_ResizeAspectLock", "ShortcutKey_ResizeAspectLock_Operation")
            ];

            // Set after the list is built, so the bindings evaluate when the data already exists.
            DataContext = this;
        }

        /// <summary>
        /// UseShellExecute lets the shell open the help page in the default browser. Any exception
        /// from the launch leads to a localized error dialog instead.
        /// </summary>
        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = HELP_GUIDE_URL,
                });
            }
            catch (System.Exception)
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string message = CommonFunction.GetLocalizeResource("Common_Error_OpenBrowser");
                // ブラウザで操作方法を開くことが出来なかった場合は以下のメッセージを表示
                new SimpleNotifyWindow(GetWindow(this), title, message, WindowGrayOut).ShowDialog();
            }
        }

        /// <summary>
        /// Sets the list area to 0.3 opacity while grayed out and back to full opacity afterwards.
        /// </summary>
        private void WindowGrayOut(bool isGrayOut)
        {
            ShortcutKeyListMainArea.Opacity = isGrayOut ? 0.3 : 1.0;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
