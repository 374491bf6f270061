/*
 * Manages the editor window's lifetime, keyboard and mouse handling, mode switching, and image
 * orientation lookup. The constructor wires EditManager's undo stack to the undo button and hooks
 * window messages so that title-bar clicks close popups. Tunneling mouse and key handlers close
 * popups, then send shortcuts to paste, undo, delete, move, center or copy the selected item. The
 * Draw, Select and Crop modes are mutually exclusive: switching to one turns the other two off.
 * Closing asks for confirmation through a dialog. Shared flags in _closeData decide whether the
 * close goes ahead and whether the application shuts down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using CustomGridLineEditor.EditItems;
using System.IO;
using static CustomGridLineEditor.EditItems.EditItem;
using System.Printing;
using System.Windows.Media.Effects;
using System.ComponentModel;
using CustomGridLineEditor.UserControls;
using System.Xml.Schema;

namespace CustomGridLineEditor
{
    using WPFDrawColor = System.Windows.Media.Color;

    /// <summary>
    /// EditWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class EditWindow : System.Windows.Window
    {
        /// <summary>
        /// Win32 ids for non-client left, right and middle button-down messages. WndProc pairs them
        /// with HTCAPTION in wParam, so a press on the title bar closes open popups, which
        /// client-area WPF mouse events would not report.
        /// </summary>
        const int WM_NCLBUTTONDOWN = 0xA1;
        const int WM_NCRBUTTONDOWN = 0xA4;
        const int WM_NCMBUTTONDOWN = 0xA7;

        const int HTCAPTION = 2;
        const string PCP_LICENSE_URL = "https://licenses.example/products/pcp";

        #region Fields

        public string exportDstFolder { get; set; }

        private string path = " ";
        /// <summary>
        /// Item most recently pasted; PasteItem assigns it and refreshes its layout when the copy
        /// succeeds.
        /// </summary>
        CustomGridLineEditor.EditItems.EditItem _currentItem = null; //描画したオブジェクトを管理
        /// <summary>
        /// When non-null, every supported key press moves, centers or copies this item after the
        /// shortcut switch, then refreshes its selection rectangle and parameter display.
        /// </summary>
        CustomGridLineEditor.EditItems.EditItem _selectedItem = null; //選択したオブジェクトを管理
        /// <summary>
        /// Crop item. While it exists and the crop checkbox is checked, Delete removes it through
        /// an undoable command, and PasteItem uses its CropRect position to choose the paste index.
        /// </summary>
        CustomGridLineEditor.EditItems.EditItemCrop cropShape = null;
        bool isDragging = false;
        bool isDraggingToResize = false;

        private double currentLineOpacity = 1.0;
        private Brush currentLineColor = null;
        private int lineThickness = 5;

        private DrawType currentDrawType = DrawType.Rectangle;

        /// <summary>
        /// Shared by Window_Closing and Window_Closed. Once isClose is true, closing skips the
        /// confirmation dialog; any closeReason other than Default stops Window_Closed from
        /// shutting the application down.
        /// </summary>
        private CloseData _closeData = new CloseData();
        private bool isCropDescriptionClosedForever = false;

        /// <summary>キャンバス操作で受け付けるキー</summary>
        private readonly Key[] supportKeys = { Key.V, Key.Z, Key.Delete, Key.Up, Key.Down, Key.Left, Key.Right, Key.E, Key.C };
        private ConfirmResultValue _multiImageRes = ConfirmResultValue.NO;

        /// <summary>
        /// Maximum number of layer checkboxes. Importing an image or entering draw mode with 50 or
        /// more checkboxes shows the limit dialog instead.
        /// </summary>
        const int CheckBoxLimit = 50;
        /// <summary>
        /// Applied as MinWidth and MinHeight in the constructor before the size is clamped to the
        /// work area.
        /// </summary>
        private const int DefaultMinWidth = 905;
        private const int DefaultMinHeight = 395;
        System.Windows.Controls.CheckBox selectedLayerCheckBox;
        bool isEditing = false;
        SelectRectangle selectRectangle;
        /// <summary>
        /// Mirrors select mode as set by setSelectMode; Ctrl+V pastes only while it is true.
        /// </summary>
        bool isSelected = false;

        BitmapImage bmpImage = null;

        System.Windows.Controls.CheckBox currentlyChecked;

        private bool IsCropCloseButtonClick = false;
        private bool isCropMode = false;
        private bool isCenterLineVisible = false;
        Popup DeleteCopyPopup = null;

        private bool isMouseDownInsideCanvas = false;
        private System.Windows.Point canvasClickPosition;
        private System.Windows.Media.Visual hitResult;
        /// <summary>
        /// When true, Window_PreviewKeyDown closes popups and returns before marking the event
        /// handled, so the keystroke still reaches the text box.
        /// </summary>
        private bool isHandledByTextBox = false; // 当应用初始运行时，将该变量设置为false。

        private CommonDefine.EnumDrawAspectRatioType aspectType;
        private CommonDefine.EnumDrawOrientationType orientType;
        private bool isRotate = false;
        private ICommand movingCommand;
        CustomGridLineEditor.EditItems.EditItem copiedItem = null;

        private double defaultScale = 1.0;
        private double zoomSliderValue = 1.0;


        /// <summary>ウィンドウを閉じる理由</summary>
        private enum CloseReason
        {
            /// <summary>
            /// Only Default makes Window_Closed call Application.Current.Shutdown; ToPreviewWindow
            /// lets the window close while the application keeps running.
            /// </summary>
            Default,
            ToPreviewWindow
        }

        /// <summary>ウィンドウを閉じる時の情報</summary>
        private class CloseData
        {
            public bool isClose = false;
            public CloseReason closeReason = CloseReason.Default;
        }

        /// <summary>Exifの向き情報（Tag 274）</summary>
        private enum ExifOrientation : ushort
        {
            /// <summary>
            /// Values follow the EXIF Orientation tag numbering; the unassigned members take 2
            /// through 8 in order, and GetRotateFlipType casts the tag value straight to this enum.
            /// </summary>
            TopLeft = 1,
            TopRight,
            BottomRight,
            BottomLeft,
            LeftTop,
            RightTop,
            RightBottom,
            LeftBottom
        }

        #endregion

        #region Constructor

        public EditWindow(CommonDefine.EnumDrawAspectRatioType ratioType, CommonDefine.EnumDrawOrientationType oriType)
        {
            // Stored for Window_Loaded, which indexes the aspect ratio label table with aspectType
            // and uses orientType to hide or change the camera direction area.
            aspectType = ratioType;
            orientType = oriType;

            InitializeComponent();

            // Subscribing here makes the undo button follow the command stack, so Ctrl+Z, which
            // checks UndoButton.IsEnabled, is blocked while nothing can be undone.
            EditManager.Instance.Init(this);
            EditManager.Instance.OnStackStateChangedHandler += UpdateUndoButtonState;

            SetUserControl();

            // The as cast yields null when the resource is missing or is not a SolidColorBrush,
            // and the next line then falls back to Magenta.
            currentLineColor = TryFindResource("ColorPalette_Pink") as System.Windows.Media.SolidColorBrush;
            currentLineColor = (currentLineColor == null) ? Brushes.Magenta : currentLineColor;

            MinWidth = DefaultMinWidth;
            MinHeight = DefaultMinHeight;

            // The hook is attached in SourceInitialized because the window handle exists only from
            // that point; HwndSource.FromHwnd needs a real handle.
            SourceInitialized += (s, e) =>
            {
                WindowTitleBarHelper.SetTitleBarColor(this);
                HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
                source.AddHook(new HwndSourceHook(WndProc));
            };

            resizeCanvas();
            drawCenterLines();

            AdjustWindowSize();
        }

        /// <summary>
        /// Clamps only the size, not the position; for example a designed height of 1200 on a
        /// 1040-pixel work area becomes 1040.
        /// </summary>
        private void AdjustWindowSize()
        {
            Rect workArea = SystemParameters.WorkArea;
            Width = Math.Min(Width, workArea.Width);
            Height = Math.Min(Height, workArea.Height);
        }

        /// <summary>
        /// An empty stack disables the button and dims it to half opacity; any other state restores
        /// it fully.
        /// </summary>
        private void UpdateUndoButtonState(bool isEmpty)
        {
            if (isEmpty)
            {
                UndoButton.IsEnabled = false;
                UndoButton.Opacity = 0.5;
            }
            else
            {
                UndoButton.IsEnabled = true;
                UndoButton.Opacity = 1.0;
            }

        }

        /// <summary>
        /// Every selector receives this window and ClosePopup so that picking a value can close its
        /// popup; the overloads with SetOutlineOpacity, SetOutlineColor, SetFillOpacity and
        /// SetFillColor also pass the callback that applies the chosen value.
        /// </summary>
        void SetUserControl()
        {
            strokeThicknessSelector.SetThicknessButtonControl(this, ClosePopup);
            strokeTypeSelector.SetStrokeTypeButtonControl(this, ClosePopup);

            opacitySelector.SetOpacityButtonControl(this, ClosePopup);
            FillOpacitySelector.SetOpacityButtonControl(this, ClosePopup);


            opacitySelector.SetOpacityButtonControl(this, SetOutlineOpacity, ClosePopup);
            OutlinePopupSelector.SetColorPopupItemControl(this, SetOutlineColor, ClosePopup);

            FillOpacitySelector.SetOpacityButtonControl(this, SetFillOpacity, ClosePopup);
            FillPopupSelector.SetColorPopupItemControl(this, SetFillColor, ClosePopup);
        }
    #endregion

    #region events
    /// ウィンドウ読み込み時に呼び出されます。
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        // The enum value is cast to int and used as an index into StaticTableAspectRatioList, so
        // the enum order must match that table's order.
        selectedAspectRatio.Text = CommonDefine.StaticTableAspectRatioList[(int)aspectType];

        // HORIZONTAL collapses the direction row to zero height, VERTICAL only swaps the camera
        // image, and any other value leaves the XAML defaults.
        if (CommonDefine.EnumDrawOrientationType.HORIZONTAL == orientType)
        {
            // 横向き固定 → 方向選択エリアを非表示
            cameraDirectionBorder.Visibility = Visibility.Collapsed;
            CameraDirectionGridRow.Height = new GridLength(0);
        }
        else if (CommonDefine.EnumDrawOrientationType.VERTICAL == orientType)
        {
            outputDirectionImage.Source = new BitmapImage(new Uri("Images/Camera_right.png", UriKind.Relative));
        }
        drawTypeSelector.DrawTypeSelected += drawType_Click;

        helpMenuControl.ShowDialogEvent += WindowGrayOut;
    }

    /// <summary>
    /// EditWindowを閉じる時に呼び出されます。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Skips the dialog when closing has already been confirmed or requested, which also
        // prevents asking twice.
        if (_closeData.isClose)
        {
            return;
        }
        string confirmationMessage = "";
        string contentMessage = CommonFunction.GetLocalizeResource("Common_General_ChangeDiscardConfirmation");

        // The handler is attached only for the duration of the modal ShowDialog call, so it is not
        // left on the dialog afterwards; if isClose is still false when the dialog returns, the
        // user declined and the close is cancelled.
        var confirmDialog = new ConfirmCheckWindow(this, confirmationMessage, contentMessage, ConfirmButtonType.NoYes, WindowGrayOut, false, false);

        confirmDialog.m_event += ConfirmDialogCloseResultEvent;
        confirmDialog.ShowDialog();
        confirmDialog.m_event -= ConfirmDialogCloseResultEvent;

        if (!_closeData.isClose)
        {
            //Noを押したタイミング
            e.Cancel = true;
        }
    }



    /// <summary>
    /// Runs after the window is gone; leaving the Default reason shuts down the whole application,
    /// while other reasons leave it running.
    /// </summary>
    private void Window_Closed(object sender, EventArgs e)
    {
        CloseReason reason = _closeData.closeReason;
        if (reason != CloseReason.Default)
        {
            return;
        }
        Application.Current.Shutdown();
    }

    /// <summary>
    /// メインウィンドウのWindowMessageフックプロシージャ
    /// </summary>
    /// <param name="hwnd">ウィンドウのハンドル</param>
    /// <param name="msg">ウィンドウメッセージ</param>
    /// <param name="wParam">追加メッセージ情報</param>
    /// <param name="lParam">追加メッセージ情報</param>
    /// <param name="handled">メッセージが処理された場合はtrue、それ以外はfalse</param>
    /// <returns>引数handledにtrueを設定した時の戻り値</returns>
    nint WndProc(nint hwnd, int msg, nint wParam, nint lParam, ref bool handled)
    {
        // Never sets handled and always returns zero, so every message continues to default
        // processing; the hook only watches title-bar presses to close popups.
        switch (msg)
        {
            case WM_NCLBUTTONDOWN:
            case WM_NCRBUTTONDOWN:
            case WM_NCMBUTTONDOWN:
                if (wParam.ToInt32() == HTCAPTION)
                {
                    ClosePopup();
                }
                break;
        }

        return nint.Zero;
    }

    /// <summary>
    /// As a tunneling handler this sees each click before child controls. It closes every open
    /// popup whose area and toggle buttons do not contain the point. Excluding the toggle buttons
    /// leaves the decision about their popup to the button's own handler.
    /// </summary>
    private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        ClosePopupIfClickedOutside(DeleteCopyPopup, e);

        // ボタンが定義されているUIElement配列
        var buttons = new UIElement[] { drawTypeDisplayButton, chevronButton };
        ClosePopupIfClickedOutside(drawTypeSelectPopup, e, buttons);

        // The help menu uses its own hit test instead of ClosePopupIfClickedOutside.
        if (!helpMenuControl.IsClickedMenu(e.GetPosition(this)))
        {
            helpMenuControl.CloseMenu();
        }

        ClosePopupIfClickedOutside(OpacityPopup, e, OpacityComboButton);
        ClosePopupIfClickedOutside(FillOpacityPopup, e, FillOpacityComboButton);

        ClosePopupIfClickedOutside(ThicknessPopup, e, ThicknessComboButton);
        ClosePopupIfClickedOutside(StrokeTypePopup, e, StrokeTypeComboButton);

        ClosePopupIfClickedOutside(OutlineColorPopup, e, OutlineColorButton);
        ClosePopupIfClickedOutside(FillColorPopup, e, FillColorButton);

    }

    /// <summary>
    /// Wraps the single toggle button in an array for the general overload.
    /// </summary>
    void ClosePopupIfClickedOutside(Popup popup, MouseEventArgs e, UIElement button)
    {
        var buttons = new UIElement[] { button };
        ClosePopupIfClickedOutside(popup, e, buttons);
    }

    /// <summary>
    /// Hit testing uses window coordinates: the popup child's origin is translated into this window
    /// and combined with RenderSize. For example, a child at (100,50) sized 200x80 covers x 100–300
    /// and y 50–130, so a click at (320,60) that hits no listed button closes it. Closed popups and
    /// popups with no child are ignored, and null buttons means only the popup area counts.
    /// </summary>
    void ClosePopupIfClickedOutside(Popup popup, MouseEventArgs e, UIElement[] buttons = null)
    {
        if (popup != null && popup.IsOpen && popup.Child != null)
        {
            Point mousePosition = e.GetPosition(this);
            Point popupTopLeft = popup.Child.TranslatePoint(new Point(0, 0), this);
            Size popupSize = popup.Child.RenderSize;
            Rect popupArea = new Rect(popupTopLeft, popupSize);

            bool isButtonClicked = false;

            if (buttons != null)
            {
                foreach (var button in buttons)
                {
                    Point buttonTopLeft = button.TranslatePoint(new Point(0, 0), this);
                    Size buttonSize = button.RenderSize;
                    Rect buttonArea = new Rect(buttonTopLeft, buttonSize);

                    if (buttonArea.Contains(mousePosition))
                    {
                        isButtonClicked = true;
                        break;
                    }
                }
            }

            if (!isButtonClicked && !popupArea.Contains(mousePosition))
            {
                popup.IsOpen = false;
            }
        }
    }

    /// <summary>
    /// Every key press closes popups first. Unless a text box owns the key, the event is marked
    /// handled before filtering, so unsupported keys are swallowed as well.
    /// </summary>
    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        ClosePopup();

        if (isHandledByTextBox)
        {
            return;
        }

        e.Handled = true;

        // Keys outside supportKeys stop here, after already being marked handled.
        if (supportKeys.Where(key => e.Key == key).Count() == 0)
        {
            return;
        }

        switch (e.Key)
        {
            // Pastes only when something was copied, select mode is on and no drag is in progress;
            // the new item gets a checkbox that is then selected.
            case Key.V:
                if (
                    Keyboard.IsKeyDown(Key.LeftCtrl)
                    || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (copiedItem == null || !isSelected || isDragging)
                    {
                        return;
                    }

                    PasteItem(copiedItem);
                    SelectAddCheckBox(addCheckBox());
                }
                break;
            case Key.Z:
                if (
                    Keyboard.IsKeyDown(Key.LeftCtrl)
                    || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (!UndoButton.IsEnabled)
                    {
                        return;
                    }
                    UndoElement();
                }
                break;
            case Key.Delete:
                DeleteCheckedElement();
                break;
        }

        // Any supported key, V, Z and Delete included, reaches this refresh when an item is
        // selected; moveKey ignores keys other than the arrows, E and C.
        if (_selectedItem != null)
        {
            moveKey(e, _selectedItem);
            _selectedItem.UpdateLayout();
            SelectRectangleUpdate(_selectedItem);
            displayParameter(_selectedItem.Element);
        }

    }

    /// <summary>
    /// Crop deletion runs first and then base image deletion, each recorded as a command so it can
    /// be undone. A checked base image returns early, so the regular layer checkboxes are left
    /// alone in that case.
    /// </summary>
    private void DeleteCheckedElement()
    {
        if (cropCheckBox.IsChecked == true && cropShape != null)
        {
            EditManager.Instance.ExecuteCommand(new DeleteCropCommand(cropShape, drawingCanvas, cropCheckBox));
            DeleteCrop();
        }

        if (baseCheckBox.IsChecked == true)
        {
            // The base checkbox's Tag carries the image item and its background status; if the Tag
            // is not that tuple, the as cast gives null and the code falls through to regular
            // checkbox deletion.
            Tuple<EditItem, BackgroundStatus> baseImageInfo = baseCheckBox.Tag as Tuple<EditItem, BackgroundStatus>;

            if (baseImageInfo != null)
            {
                EditManager.Instance.ExecuteCommand(new DeleteBaseImageCommand(baseImageInfo.Item1.Element, drawingCanvas
                    , baseCheckBox, baseImportButton));
                DeleteBaseImage();
                RemoveSelectRectangle();
                return;
            }
        }
        CheckBoxItemDelete();
        RemoveSelectRectangle();
    }

    /// <summary>
    /// Clearing the field matters because PasteItem treats a null selectRectangle as "no selection"
    /// when it computes the paste index.
    /// </summary>
    public void RemoveSelectRectangle()
    {
        if (this.selectRectangle == null)
        {
            return;
        }

        this.drawingCanvas.Children.Remove(this.selectRectangle);
        this.selectRectangle = null;
    }

    /// <summary>
    /// Arrow keys move the item by one unit per press. Ctrl+E centers it, and Ctrl+C stores a raw
    /// clone, except for crop items or while the base image checkbox is checked. The crop overlay
    /// is refreshed after a move or a centering.
    /// </summary>
    private void moveKey(KeyEventArgs e, EditItem editItem)
    {
        double delta = 1;
        switch (e.Key)
        {
            case Key.Up:
            case Key.Down:
            case Key.Left:
            case Key.Right:
                editItem.Move(e, delta);
                UpdateCropPath(editItem);
                break;
            case Key.E:
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    CenteringElement(e, editItem);
                    UpdateCropPath(editItem);
                }
                break;
            case Key.C:
                if ((Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)))
                {
                    if (editItem is EditItemCrop || baseCheckBox.IsChecked == true)
                    {
                        return;
                    }
                    copiedItem = editItem.CloneRaw();
                }
                break;
        }
    }

    /// <summary>
    /// Non-crop items are ignored. A visible crop rectangle rebuilds the path; otherwise every Path
    /// on the canvas is removed, and ToList snapshots them first because removing children while
    /// enumerating Children would throw.
    /// </summary>
    private void UpdateCropPath(EditItem editItem)
    {
        var cropMaster = editItem as EditItemCrop;
        if (cropMaster == null)
        {
            return;
        }

        if (cropMaster.CropRect.Visibility == System.Windows.Visibility.Visible)
        {
            SetCropPath(cropMaster.CropRect);
            return;
        }

        drawingCanvas.Children
            .OfType<System.Windows.Shapes.Path>()
            .ToList()
            .ForEach(p => drawingCanvas.Children.Remove(p));
    }

    /// <summary>
    /// With a crop overlay present, the paste index is taken from CropRect's position. For example,
    /// with CropRect at index 5, no selection rectangle gives Copy(4) and an existing selection
    /// rectangle gives Copy(5). Without a crop overlay, Copy(null) is used.
    /// </summary>
    private void PasteItem(EditItem item)
    {

        if (cropCheckBox.Visibility == System.Windows.Visibility.Visible && cropShape != null)
        {
            int pasteIndex = drawingCanvas.Children.Count;
            if (selectRectangle == null)
            {
                pasteIndex = drawingCanvas.Children.IndexOf(cropShape.CropRect);
            }
            else
            {
                pasteIndex = drawingCanvas.Children.IndexOf(cropShape.CropRect) + 1;
            }
            _currentItem = item.Copy(pasteIndex - 1);
        }
        else
        {
            _currentItem = item.Copy(null);
        }

        if (_currentItem != null)
        {
            _currentItem.UpdateLayout();
        }
    }

    /// <summary>
    /// After the item is centered, with IsRepeat passed through, the viewer scrolls to its middle
    /// at (extent minus viewport) / 2; an extent of 2000 and a viewport of 800 give an offset of
    /// 600.
    /// </summary>
    private void CenteringElement(KeyEventArgs e, EditItem editItem)
    {
        editItem.Centering(e.IsRepeat);
        double extentWidth = canvasScrollBar.ExtentWidth;
        double extentHeight = canvasScrollBar.ExtentHeight;
        double viewportWidth = canvasScrollBar.ViewportWidth;
        double viewportHeight = canvasScrollBar.ViewportHeight;
        double scrollToCenterX = (extentWidth - viewportWidth) / 2;
        double scrollToCenterY = (extentHeight - viewportHeight) / 2;
        canvasScrollBar.ScrollToHorizontalOffset(scrollToCenterX);
        canvasScrollBar.ScrollToVerticalOffset(scrollToCenterY);
    }

    /// <summary>
    /// Refuses at the checkbox limit. Otherwise it enters draw mode but turns the draw-type display
    /// off, highlights the import button while ImportImage runs, and shows the warning only when no
    /// base image is visible yet; the styles are restored once ImportImage returns.
    /// </summary>
    private void button_ImportImage_Click(object sender, RoutedEventArgs e)
    {
        if (checkboxStackPanel.Children.Count >= CheckBoxLimit)
        {
            showLimitItemDialog();
            return;
        }
        changeMode(Mode.Draw);
        drawTypeDisplayButton.Style = (Style)FindResource("ToolbarNoFrameBlackButtonStyle");
        DrawTypeOffMode();
        button_ImportImage.Style = (Style)FindResource("RoundWhiteButtonStyle");
        importPic.Source = new BitmapImage(new Uri("Images/ic_item_picture_off.png", UriKind.Relative));
        if (baseCheckBox.Visibility != System.Windows.Visibility.Visible)
        {
            string title = "";
            ImportImageConfirmWindow.ShowIfNeeded(this, title, CommonFunction.GetLocalizeResource("Edit_ImportImage_Warning"), isGray => WindowGrayOut(isGray));
        }
        ImportImage();

        button_ImportImage.Style = (Style)FindResource("ToolbarNoFrameBlackButtonStyle");
        importPic.Source = new BitmapImage(new Uri("Images/ic_item_picture.png", UriKind.Relative));
    }
    #endregion

    #region modeChange
    /// <summary>
    /// Each mode turns the other two off, select first, so leaving select mode clears every
    /// checkbox. Draw rechecks the limit and, when it is reached, returns without changing mode at
    /// all.
    /// </summary>
    private void changeMode(Mode mode)
    {
        switch (mode)
        {
            case Mode.Draw:

                if (checkboxStackPanel.Children.Count >= CheckBoxLimit)
                {
                    showLimitItemDialog();
                    return;
                }
                setSelectMode(false);
                setDrawMode(true);
                setCropMode(false);

                break;
            case Mode.Select:
                setSelectMode(true);
                setDrawMode(false);
                setCropMode(false);

                break;
            case Mode.Crop:
                setSelectMode(false);
                setDrawMode(false);
                setCropMode(true);
                break;
            default:
                break;
        }
    }

    private void setDrawMode(bool isDrawMode)
    {
        if (isDrawMode)
        {
            drawTypeDisplayButton.Style = (Style)FindResource("RoundWhiteButtonStyle");
            DrawTypeOnMode();
        }
        else
        {
            drawTypeDisplayButton.Style = (Style)FindResource("ToolbarNoFrameBlackButtonStyle");
            DrawTypeOffMode();
        }

    }

    /// <summary>
    /// Leaving select mode resets the parameter display and unchecks every layer checkbox as well
    /// as the crop and base checkboxes.
    /// </summary>
    private void setSelectMode(bool isSelectMode)
    {
        isSelected = isSelectMode;
        if (isSelected)
        {
            selectButton.Style = (Style)FindResource("RoundWhiteButtonStyle");
            selectButtonImage.Source = new BitmapImage(new Uri("Images/ic_button_select_on.png", UriKind.Relative));
        }
        else
        {
            selectButton.Style = (Style)FindResource("ToolbarNoFrameBlackButtonStyle");
            selectButtonImage.Source = new BitmapImage(new Uri("Images/ic_button_select_off.png", UriKind.Relative));
            displayParameterReset();

            foreach (var checkBox in checkboxStackPanel.Children.OfType<System.Windows.Controls.CheckBox>())
            {
                checkBox.IsChecked = false;
            }
            cropCheckBox.IsChecked = false;
            baseCheckBox.IsChecked = false;
        }
    }

    /// <summary>
    /// The crop description appears unless it was closed permanently; leaving crop mode updates
    /// that close flag before hiding the description.
    /// </summary>
    private void setCropMode(bool isSetCropMode)
    {
        isCropMode = isSetCropMode;
        if (isCropMode)
        {
            cropButton.Style = (Style)FindResource("RoundWhiteButtonStyle");
            cropButtonImage.Source = new BitmapImage(new Uri("Images/ic_button_crop_on.png", UriKind.Relative));

            if (!isCropDescriptionClosedForever)
            {
                cropBorder.Visibility = System.Windows.Visibility.Visible;
            }
        }
        else
        {
            cropButton.Style = (Style)FindResource("ToolbarNoFrameBlackButtonStyle");
            cropButtonImage.Source = new BitmapImage(new Uri("Images/ic_button_crop_off.png", UriKind.Relative));

            UpdateCropDescriptionCloseFlag();
            cropBorder.Visibility = System.Windows.Visibility.Collapsed;
        }
    }



    #endregion

    #region getRotateImage
    /// <summary>
    /// Opens the file with System.Drawing, and the using declaration disposes the bitmap on return.
    /// Orientation tag 274 is read as a ushort from its first two bytes; for example, 6 maps to
    /// RightTop and returns Rotate90FlipNone. A missing tag or a value outside 1–8 leaves
    /// RotateNoneFlipNone, since the switch has no default.
    /// </summary>
    private System.Drawing.RotateFlipType GetRotateFlipType(string filePath)
    {
        using System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(filePath);//画像ファイル名
        System.Drawing.RotateFlipType type = System.Drawing.RotateFlipType.RotateNoneFlipNone;

        //Exifを取得する
        System.Drawing.Imaging.PropertyItem? item = bmp.PropertyItems.FirstOrDefault(p => p.Id is 274);

        // 向き情報があれば
        if (item != null)
        {
            //向きの値ごとに
            switch ((ExifOrientation)BitConverter.ToUInt16(item.Value, 0))
            {
                case ExifOrientation.TopLeft:                   // そのまま  
                    type = System.Drawing.RotateFlipType.RotateNoneFlipNone;
                    break;
                case ExifOrientation.TopRight:                  // 左右反転
                    type = System.Drawing.RotateFlipType.RotateNoneFlipX;
                    break;
                case ExifOrientation.BottomRight:               // 180回転
                    type = System.Drawing.RotateFlipType.Rotate180FlipNone;
                    break;
                case ExifOrientation.BottomLeft:                // 上下反転
                    type = System.Drawing.RotateFlipType.Rotate180FlipX;
                    break;
                case ExifOrientation.LeftTop:                   // 左に90回転→左右反転
                    type = System.Drawing.RotateFlipType.Rotate90FlipX;
                    break;
                case ExifOrientation.RightTop:                  // 右に90度回転
                    type = System.Drawing.RotateFlipType.Rotate90FlipNone;
                    break;
                case ExifOrientation.RightBottom:               // 右に90度回転→左右反転
                    type = System.Drawing.RotateFlipType.Rotate270FlipX;
                    break;
                case ExifOrientation.LeftBottom:                // 左に90度回転
                    type = System.Drawing.RotateFlipType.Rotate270FlipNone;
                    break;

            }
        }
        return type;
    }
    #endregion

    }
}
