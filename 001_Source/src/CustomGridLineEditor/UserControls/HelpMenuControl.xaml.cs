/*
 * Code-behind for a help button that toggles a popup menu. Each menu item resets the button and
 * closes the popup, then opens the online help in the default browser, opens License.txt from the
 * working directory, or shows the about or shortcut-key dialog. Failures to open the browser or
 * the license file show a SimpleNotifyWindow with the app title as caption. The dialogs are given
 * NotifyShownEvent, which passes their bool on to ShowDialogEvent subscribers. IsClickedMenu lets
 * a caller tell whether a window click landed on the button or on the open popup.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace CustomGridLineEditor.UserControls
{
    /// <summary>
    /// Interaction logic for HelpMenuControl.xaml
    /// </summary>
    public partial class HelpMenuControl : UserControl
    {
        public delegate void ShowDialogDelegate(bool isShown);

        /// <summary>
        /// Starting from an empty delegate lets ShowDialogEvent be raised with no subscribers
        /// without a null check.
        /// </summary>
        public event ShowDialogDelegate ShowDialogEvent = delegate { }; 

        public HelpMenuControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing when the popup is already closed, so the button style is only reset when it
        /// changes.
        /// </summary>
        public void CloseMenu()
        {
            if (!helpMenuPopup.IsOpen)
                return;

            helpMenuPopup.IsOpen = false;
            setBtnInfoStyle(false);
        }

        /// <summary>
        /// clickPosition must be in window coordinates, because both rectangles are translated
        /// against Window.GetWindow(this). It returns false while the popup is closed or has no
        /// child, even for a click on the button itself.
        /// </summary>
        public bool IsClickedMenu(System.Windows.Point clickPosition)
        {
            if (helpMenuPopup == null)
                return false;
            if (!helpMenuPopup.IsOpen)
                return false;

            if (helpMenuPopup.Child == null)
                return false;

            var windowPosition = helpMenuPopup.Child.TranslatePoint(new System.Windows.Point(0, 0), Window.GetWindow(this));
            var popupSize = helpMenuPopup.Child.RenderSize;
            var popupRect = new Rect(windowPosition, popupSize);

            var buttonPosition = this.TranslatePoint(new System.Windows.Point(0, 0), Window.GetWindow(this));
            var buttonRect = new Rect(buttonPosition, this.RenderSize);

            return buttonRect.Contains(clickPosition) || popupRect.Contains(clickPosition);
        }

        /// <summary>
        /// Toggles the popup: a second click closes it through CloseMenu, which also restores the
        /// off style.
        /// </summary>
        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            if (helpMenuPopup.IsOpen)
            {
                CloseMenu();
                return;
            }

            helpMenuPopup.IsOpen = true;
            setBtnInfoStyle(true);
        }

        /// <summary>
        /// Swaps the button style and icon together; FindResource throws if either style key can't
        /// be resolved from this control's resources.
        /// </summary>
        private void setBtnInfoStyle(bool isOn)
        {
            if (isOn)
            {
                btnInfo.Style = (Style)FindResource("RoundWhiteButtonStyle");
                btnInfoImage.Source = new BitmapImage(new Uri("../Images/ic_menu_on.png", UriKind.Relative));
            }
            else
            {
                btnInfo.Style = (Style)FindResource("ToolbarNoFrameBlackButtonStyle");
                btnInfoImage.Source = new BitmapImage(new Uri("../Images/ic_menu_off.png", UriKind.Relative));
            }
        }

        private void NotifyShownEvent(bool isShown) => ShowDialogEvent(isShown);

        private const string HELP_GUIDE_URL = "https://helpguide.example/di/gridline_2420/v1/h_zz/index.html";
        /// <summary>
        /// UseShellExecute is set so the URL is passed to the shell and opens in the default
        /// browser. Any exception shows the localized browser error in a modal notify window.
        /// </summary>
        private void menuItemHelpUrl_Click(object sender, RoutedEventArgs e)
        {
            setBtnInfoStyle(false);

            helpMenuPopup.IsOpen = false;

            try
            {
                Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = HELP_GUIDE_URL });
            }
            catch (Exception)
            {
                string appTitle = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string msg = CommonFunction.GetLocalizeResource("Common_Error_OpenBrowser");
                var notifyWindow = new SimpleNotifyWindow(Window.GetWindow(this), appTitle, msg, NotifyShownEvent);
                notifyWindow.ShowDialog();
            }
        }

        /// <summary>
        /// The path is built from the process's current directory, not the executable's folder, so
        /// it follows whatever working directory the app started in. A Win32Exception gets the
        /// localized license message; any other exception shows its own Message text.
        /// </summary>
        private void menuItemLisence_Click(object sender, RoutedEventArgs e)
        {
            setBtnInfoStyle(false);

            helpMenuPopup.IsOpen = false;
            var licenseFile = @"\License.txt";

            try
            {
                Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = Directory.GetCurrentDirectory() + licenseFile });
            }
            catch (System.ComponentModel.Win32Exception)
            {
                string appTitle = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string msg = CommonFunction.GetLocalizeResource("Common_Error_OpenLicense");
                var notifyWindow = new SimpleNotifyWindow(Window.GetWindow(this), appTitle, msg, NotifyShownEvent);
                notifyWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                string appTitle = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string msg = ex.Message;
                var notifyWindow = new SimpleNotifyWindow(Window.GetWindow(this), appTitle, msg, NotifyShownEvent);
                notifyWindow.ShowDialog();
                return;
            }
        }

        private void menuItemVersion_Click(object sender, RoutedEventArgs e)
        {
            // The button and popup are reset before the modal dialog opens, so the menu isn't left
            // open behind it.
            setBtnInfoStyle(false);

            helpMenuPopup.IsOpen = false;
            try
            {
                var aboutWindow = new AboutWindow(Window.GetWindow(this), NotifyShownEvent);
                aboutWindow.ShowDialog();

            }
            catch (Exception)
            {

            }

        }

        private void menuShortcutKey_Click(object sender, RoutedEventArgs e)
        {
            // Same reset order as the other menu items: icon off and popup closed before the
            // shortcut window opens.
            setBtnInfoStyle(false);

            helpMenuPopup.IsOpen = false;
            try
            {
                var shortcutWindow = new ShortcutKeyWindow(Window.GetWindow(this), NotifyShownEvent);
                shortcutWindow.Owner = Window.GetWindow(this);
                shortcutWindow.ShowDialog();

            }
            catch (Exception)
            {

            }
        }

    }
}
