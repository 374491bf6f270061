/*
 * A modal message window that shows a title and a text, with OK as its only button. After the
 * native window exists, it removes the system menu style, which also removes the caption buttons,
 * so OK is the way to close it.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace CustomGridLineEditor
{
    /// <summary>
    /// SimpleNotifyWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SimpleNotifyWindow : CustomWindowBase
    {
        // ウィンドウのスタイル
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x00080000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public SimpleNotifyWindow(Window owner, string title, string desc, OnShownStatusChanged onShownStatusChanged = null) : base(onShownStatusChanged)
        {
            // The owner is optional, so callers can show the window without a parent.
            if (owner != null)
            {
                Owner = owner;
            }
            InitializeComponent();

            Title = title;
            lblDesc.Text = desc;
        }

        ~SimpleNotifyWindow()
        {
        }

        /// <summary>
        /// The native handle first exists at this point, so the style change cannot be made in the
        /// constructor. Clearing the WS_SYSMENU bit also removes the close button from the caption.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var hwnd = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            style &= ~WS_SYSMENU;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
