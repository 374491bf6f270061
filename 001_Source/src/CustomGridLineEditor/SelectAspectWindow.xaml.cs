/*
 * Runs the opening window, where the user picks an aspect ratio and an orientation and then
 * creates an editing window from them. The constructor fixes the language to English, hooks title
 * bar coloring and clamps the size to the work area. Window_Loaded must run before the button
 * handlers hold a highlighted button to reset, though the null checks keep earlier clicks
 * harmless. The two click handlers each keep one selection plus the button styled as selected.
 * Create hides this window rather than closing it, because closing it shuts down the whole
 * application.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using static CustomGridLineEditor.CommonDefine;
using CustomGridLineEditor.UserControls;

namespace CustomGridLineEditor
{
    /// <summary>
    /// SelectAspectWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SelectAspectWindow : Window
    {
        private const int DefaultMinWidth = 500;

        private const int DefaultMinHeight = 500;

        public ImageSource? ClickedImageSource { get; private set; }

        /// <summary>
        /// The button styled as selected in each group, so the next click can return it to the
        /// normal style; null until Window_Loaded runs.
        /// </summary>
        private Button restoreButtonAspect;
        private Button restoreButtonOrient;

        /// <summary>
        /// The starting values match the buttons that Window_Loaded records as selected, so Create
        /// works without any click.
        /// </summary>
        private EnumDrawAspectRatioType aspectSelect = EnumDrawAspectRatioType.RATIO_4_3;

        private EnumDrawOrientationType orientSelect = EnumDrawOrientationType.HORIZONTAL;
        public SelectAspectWindow()
        {
            InitializeComponent();
            // The language is always "en" here, which replaces the application-level resource
            // dictionaries before anything else reads them.
            SwitchLanguage("en");
            // The title bar helper needs a native handle, and that only exists from
            // SourceInitialized onward, so the call cannot run directly in the constructor.
            SourceInitialized += (s, e) => WindowTitleBarHelper.SetTitleBarColor(this);
            MinWidth = DefaultMinWidth;
            MinHeight = DefaultMinHeight;
            // Runs after the minimum sizes are set; if the work area is smaller than 500, WPF
            // still keeps the window at the 500 minimum.
            AdjustWindowSize();
        }

        /// <summary>
        /// Shrinks the window to fit the work area, never enlarging it: a designed width of 1200 on
        /// a 1040-wide work area becomes 1040.
        /// </summary>
        void AdjustWindowSize()
        {
            var workArea = SystemParameters.WorkArea;
            Width = Math.Min(Width, workArea.Width);
            Height = Math.Min(Height, workArea.Height);
        }

        /// <summary>
        /// Loads Resources/Dictionary_{culture}.xaml and makes it the only merged dictionary at
        /// application level. It also sets the default thread cultures and the window's XAML
        /// language, so threads created later and formatted text use the same culture.
        /// </summary>
        private void SwitchLanguage(string cultureName)
        {
            var dict = new ResourceDictionary();
            try
            {
                var url = $"Resources/Dictionary_{cultureName}.xaml";
                dict.Source = new Uri(url, UriKind.Relative);
                Resources.MergedDictionaries.Add(dict);
            }
            catch (System.IO.IOException)
            {
                // ignore
            }

            // Clearing first means only the dictionary just loaded supplies localized strings
            // application-wide.
            Application.Current.Resources.MergedDictionaries.Clear();
            Application.Current.Resources.MergedDictionaries.Add(dict);
            var culture = new System.Globalization.CultureInfo(cultureName);
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = culture;
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture;
            Language = System.Windows.Markup.XmlLanguage.GetLanguage(culture.IetfLanguageTag);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            restoreButtonAspect = btnRatio_4_3;
            restoreButtonOrient = btnOrientHorizontal;
            // Any left click that reaches the window, and is not handled first by a control,
            // starts a window drag.
            MouseLeftButtonDown += (s, e) => DragMove();
            // While the help menu shows a dialog, DisableFrame covers this window; it collapses
            // again when the dialog is gone.
            helpMenuControl.ShowDialogEvent += (isShown) =>
            {
                if (isShown == true)
                {
                    DisableFrame.Visibility = Visibility.Visible;
                    return;
                }
                DisableFrame.Visibility = Visibility.Collapsed;
            };
        }

        /// <summary>
        /// Closing this window ends the application, including any edit window opened from it.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void btnCameraSetting_Click(object sender, RoutedEventArgs e)
        {
            var win = new CameraSettingWindow();
            win.Owner = this;
            win.ShowDialog();
        }

        /// <summary>
        /// Returns the previous aspect button to the normal style, records the clicked one, and
        /// then gives it the selected style. If the sender matches no known button, the previous
        /// choice stays and is simply restyled as selected again.
        /// </summary>
        private void btnAspectRatio_Click(object sender, RoutedEventArgs e)
        {
            if (restoreButtonAspect != null)
            {
                restoreButtonAspect.Style = (Style)FindResource("CGGAspectOrientButtonStyle1");
            }

            if (sender.Equals(btnRatio_3_2))
            {
                aspectSelect = EnumDrawAspectRatioType.RATIO_3_2;
                restoreButtonAspect = btnRatio_3_2;
            }
            else if (sender.Equals(btnRatio_4_3))
            {
                aspectSelect = EnumDrawAspectRatioType.RATIO_4_3;
                restoreButtonAspect = btnRatio_4_3;
            }
            else if (sender.Equals(btnRatio_16_9))
            {
                aspectSelect = EnumDrawAspectRatioType.RATIO_16_9;
                restoreButtonAspect = btnRatio_16_9;
            }
            else if (sender.Equals(btnRatio_1_1))
            {
                aspectSelect = EnumDrawAspectRatioType.RATIO_1_1;
                restoreButtonAspect = btnRatio_1_1;
            }

            if (restoreButtonAspect != null)
            {
                restoreButtonAspect.Style = (Style)FindResource("CGGAspectOrientButtonStyle2");
            }
        }

        /// <summary>
        /// Same reset, select and restyle sequence as the aspect handler, for the two orientation
        /// buttons.
        /// </summary>
        private void btnOrient_Click(object sender, RoutedEventArgs e)
        {
            if (restoreButtonOrient != null)
            {
                restoreButtonOrient.Style = (Style)FindResource("CGGAspectOrientButtonStyle1");
            }

            if (sender.Equals(btnOrientHorizontal))
            {
                orientSelect = EnumDrawOrientationType.HORIZONTAL;
                restoreButtonOrient = btnOrientHorizontal;
            }
            else if (sender.Equals(btnOrientVertical))
            {
                orientSelect = EnumDrawOrientationType.VERTICAL;
                restoreButtonOrient = btnOrientVertical;
            }

            if (restoreButtonOrient != null)
            {
                restoreButtonOrient.Style = (Style)FindResource("CGGAspectOrientButtonStyle2");
            }
        }

        /// <summary>
        /// Hiding keeps this window alive, because closing it would trigger Window_Closing and shut
        /// the application down.
        /// </summary>
        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
            var win = new EditWindow(aspectSelect, orientSelect);
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Owner = this;
            win.Show();
            // Owner is set only while Show runs; clearing it afterwards leaves the edit window
            // unowned, so it is not closed or minimized along with this hidden window.
            win.Owner = null;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            helpMenuControl.CloseMenu();
        }

        /// <summary>
        /// The preview event fires before child controls see the click, so the help menu closes on
        /// any click outside it, even one a button later handles.
        /// </summary>
        private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!helpMenuControl.IsClickedMenu(e.GetPosition(this)))
                helpMenuControl.CloseMenu();
        }

        /// <summary>
        /// When maximized at a size at least as wide or tall as the primary screen, the window is
        /// centered horizontally and pinned to the top. With a 1920-wide screen and Width 2000,
        /// Left becomes (1920 - 2000) / 2 = -40.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.WindowState == WindowState.Maximized)
            {
                if (this.Width >= SystemParameters.PrimaryScreenWidth || this.Height >= SystemParameters.PrimaryScreenHeight)
                {
                    this.Left = (SystemParameters.PrimaryScreenWidth - this.Width) / 2;
                    this.Top = 0;
                }
            }
        }
    }
}
