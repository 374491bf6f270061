using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace CustomGridLineEditor
{
    /// <summary>
    /// AboutWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class AboutWindow : CustomWindowBase
    {
        public AboutWindow(System.Windows.Window owner, OnShownStatusChanged onShownStatusChanged = null) : base(onShownStatusChanged)
        {
            InitializeComponent();
            Owner = owner;

            // ビルド時の情報時取得
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // Both values are read from the executable's Win32 version resource, so the labels
            // change only when the build metadata changes.
            String copyright = myFileVersionInfo.LegalCopyright;
            String fileVersion = myFileVersionInfo.FileVersion;

            // Aboutより情報を更新
            lblVersion.Content = "version " + fileVersion;
            lblCopyright.Content = copyright;
        }

        // OKボタン押下
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
