/*
 * Shows a dialog with a title and a description line. The optional shown-status callback is handed
 * to CustomWindowBase. Once the native window exists, the system-menu style bit is cleared from
 * its style.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace CustomGridLineEditor
{
    /// <summary>
    /// ProgressWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ProgressWindow : CustomWindowBase
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private const int GWL_STYLE = -16; // 윈도우 스타일 수정
        /// <summary>
        /// Win32 style bit for the window menu and its caption buttons. Clearing it with &amp;= ~
        /// keeps every other style bit.
        /// </summary>
        private const int WS_SYSMENU = 0x00080000;

        public ProgressWindow(string title, string desc, OnShownStatusChanged onShownStatusChanged = null): base(onShownStatusChanged)
        {
            InitializeComponent();

            this.Title = title;
            lblDesc.Text = desc;
        }
        ~ProgressWindow()
        {

        }

        /// <summary>
        /// This override runs after the native window is created, the first point at which
        /// WindowInteropHelper.Handle is non-zero, so the style cannot be changed in the
        /// constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // 창 스타일에서 시스템 메뉴 제거
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            style &= ~WS_SYSMENU;
            SetWindowLong(hwnd, GWL_STYLE, style);
        }

        private void Window_Closed(object sender, EventArgs e)
        {

        }
    }
}
