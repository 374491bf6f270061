/*
 * A confirmation dialog with two buttons and an optional "next show" checkbox, whose result goes
 * to subscribers of m_event. The constructor sets the owner, the text and the button captions from
 * the button type. Once the native window exists, its system menu is removed. Either button raises
 * m_event with a result value and the checkbox state, then closes the window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace CustomGridLineEditor
{
    /// <summary>
    /// Confirm Window with CheckBox
    /// </summary>
    public partial class ConfirmCheckWindow : CustomWindowBase
    {
        /// <summary>
        /// Style index and style bit used with the Win32 GetWindowLong/SetWindowLong pair to strip
        /// the title-bar system menu.
        /// </summary>
        const int GWL_STYLE = -16;
        const int WS_SYSMENU = 0x00080000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Raised once per button click, before the window closes. With no subscribers, a click
        /// only closes the window.
        /// </summary>
        public event ConfirmCheckEventHandler m_event = null;
        /// <summary>
        /// Chooses both the captions and the result values. NoYes gives No/Yes captions and NO/YES
        /// results; any other type gives Cancel/OK captions and CANCEL/OK results.
        /// </summary>
        private ConfirmButtonType dispButtonType;

        public ConfirmCheckWindow(Window owner, string title, string desc, ConfirmButtonType type, OnShownStatusChanged onShownStatusChanged = null, bool showCheckBox = false, bool isCheck = false) : base(onShownStatusChanged)
        {
            InitializeComponent();

            // Init Window
            this.Owner = owner;
            this.Title = title;
            this.lblDesc.Text = desc;
            this.dispButtonType = type;
            this.checkNextShow.IsChecked = isCheck;

            if (this.dispButtonType == ConfirmButtonType.NoYes)
            {
                this.btnSecondary.Content = CommonFunction.GetLocalizeResource("Common_General_No");
                this.btnPrimary.Content = CommonFunction.GetLocalizeResource("Common_General_Yes");
            }
            else
            {
                this.btnSecondary.Content = CommonFunction.GetLocalizeResource("Common_General_Cancel");
                this.btnPrimary.Content = CommonFunction.GetLocalizeResource("Common_General_OK");
            }

            // Hidden still reserves layout space, so the height and margin are zeroed as well to
            // collapse the checkbox area.
            if (!showCheckBox)
            {
                this.checkNextShow.Margin = new Thickness(0, 0, 0, 0);
                this.checkNextShow.Height = 0;
                this.checkNextShow.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// The HWND exists only from this point on, so the style change cannot be made in the
        /// constructor. Clearing WS_SYSMENU removes the system menu and, with it, the title-bar
        /// close button.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var hwnd = new WindowInteropHelper(this).Handle;
            var value = GetWindowLong(hwnd, GWL_STYLE);

            SetWindowLong(hwnd, GWL_STYLE, value & ~WS_SYSMENU);
        }

        private void btnPrimary_Click(object sender, RoutedEventArgs e)
        {
            if (m_event != null)
            {
                // Only an explicit true counts as CHECK. Both false and an indeterminate null give
                // UNCHECK; the secondary button applies the same rule.
                ConfirmCheckValue isCheck = ConfirmCheckValue.UNCHECK;
                if (checkNextShow.IsChecked == true)
                {
                    isCheck = ConfirmCheckValue.CHECK;
                }

                if (this.dispButtonType == ConfirmButtonType.NoYes)
                {
                    m_event.Invoke(new ConfirmCheckEventArgs(ConfirmResultValue.YES, isCheck));
                }
                else
                {
                    m_event.Invoke(new ConfirmCheckEventArgs(ConfirmResultValue.OK, isCheck));
                }
            }

            this.Close();
        }

        private void btnSecondary_Click(object sender, RoutedEventArgs e)
        {
            if (m_event != null)
            {
                ConfirmCheckValue isCheck = ConfirmCheckValue.UNCHECK;
                if (checkNextShow.IsChecked == true)
                {
                    isCheck = ConfirmCheckValue.CHECK;
                }

                if (this.dispButtonType == ConfirmButtonType.NoYes)
                {
                    m_event.Invoke(new ConfirmCheckEventArgs(ConfirmResultValue.NO, isCheck));
                }
                else
                {
                    m_event.Invoke(new ConfirmCheckEventArgs(ConfirmResultValue.CANCEL, isCheck));
                }
            }

            this.Close();
        }
    }
    /// <summary>
    /// Event Handle when user choose
    /// </summary>
    public class ConfirmCheckEventArgs : EventArgs
    {
        /// <summary>
        /// Immutable result of one dialog choice: the meaning of the pressed button and whether the
        /// checkbox was ticked.
        /// </summary>
        public ConfirmCheckEventArgs(ConfirmResultValue _result, ConfirmCheckValue _checking)
        {
            Result = _result;
            IsCheck = _checking;
        }
        public ConfirmResultValue Result { get; }
        public ConfirmCheckValue IsCheck { get; }
    }
}
