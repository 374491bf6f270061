using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace CustomGridLineEditor
{
    /// <summary>
    /// ImportImageConfirmWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ImportImageConfirmWindow : CustomWindowBase
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private const int GWL_STYLE = -16; // 윈도우 스타일 수정
        private const int WS_SYSMENU = 0x00080000;

        // "더 이상 표시하지 않기" 플래그 (창 인스턴스 간 공유)
        private static bool _suppressUntilRestart = false;

        public bool NoShowAgainChecked => checkNoShowAgain.IsChecked == true;

        // 공개 정적 메서드: 필요 시 호출하여 체크박스 체크 여부를 확인
        public static bool ShowIfNeeded(Window owner, string title, string desc, Action<bool>? grayOutCallback = null)
        {
            if (_suppressUntilRestart) return false;

            var dlg = new ImportImageConfirmWindow(owner, title, desc, grayOutCallback);
            dlg.ShowDialog();

            if (dlg.NoShowAgainChecked)
            {
                _suppressUntilRestart = true;
            }
            return true;
        }

        /// <summary>
        /// base(null) passes no shown-status callback.
        /// </summary>
        public ImportImageConfirmWindow(Window owner, string title, string desc, Action<bool>? grayOutCallback = null) : base(null)
        {
            // 호출자에 상관없이 owner 자동 설정
            _grayOutCallback = grayOutCallback;
            if (owner != null)
                Owner = owner;

            InitializeComponent();

            this.Title = title;
            lblDesc.Text = desc;

            // Loaded 시 회색조 활성화, Closed 시 원복
            this.Loaded += (_, __) => _grayOutCallback?.Invoke(true);
            this.Closed += (_, __) => _grayOutCallback?.Invoke(false);
        }

        /// <summary>
        /// The window handle first exists here, so the style can't be changed any earlier. Clearing
        /// WS_SYSMENU removes the system menu and the title-bar close button, which leaves OK as
        /// the visible way out.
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

        private readonly Action<bool>? _grayOutCallback;

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
