/*
 * Keeps the editor's layer panel in step with the drawing canvas, and handles the crop area, the
 * background image, stroke settings, zoom and window sizing. Layer checkboxes carry a Tuple of
 * EditItem and BackgroundStatus in their Tag, and a layer is found by comparing Item1, or
 * Item1.Element, by reference. The crop checkbox instead carries an EditItemCrop and is mirrored
 * in cropShape. Selection state is shared through _selectedItem, selectedLayerCheckBox,
 * currentlyChecked and cropShape. A background import runs ImportImageSource, which validates and
 * decodes the file and stores a new EditItemImage in _currentItem, and then the click handler runs
 * an InputImageCommand and tags baseCheckBox with that item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using CustomGridLineEditor.EditItems;

namespace CustomGridLineEditor
{
    public partial class EditWindow : Window
    {
        /// <summary>
        /// 削除パネルのガイドラインまたは図を表すオブジェクト
        /// 削除ボタン押下時のスタック削除処理
        /// </summary>
        /// <param name="element">削除パネルから削除される 動作Element (ガイドライン・図)</param>
        public void DeleteRemovedItemCheckBox(FrameworkElement element)
        {
            // The crop is matched only while its checkbox is visible; otherwise a CropRectangle
            // falls through to the base and layer searches below.
            if (cropCheckBox.Visibility == Visibility.Visible)
            {
                if (element is CropRectangle)
                {
                    DeleteCrop();
                    return;
                }
            }

            // The background image has its own checkbox outside the stack, so it is tested before
            // the layer list.
            if (baseCheckBox.Tag is Tuple<EditItem, BackgroundStatus> deleteAfterBaseHolder && deleteAfterBaseHolder.Item1.Element == element)
            {
                DeleteBaseImage();
                return;
            }

            // Only the first checkbox whose item wraps this element is removed; the break leaves
            // any later match in place.
            foreach (CheckBox checkBox in checkboxStackPanel.Children.OfType<CheckBox>())
            {
                if (checkBox.Tag is Tuple<EditItem, BackgroundStatus> deleteAfterHolder && deleteAfterHolder.Item1.Element == element)
                {
                    // スタック削除
                    checkboxStackPanel.Children.Remove(checkBox);
                    // パラメータ表示のリセット
                    displayParameterReset();
                    break;
                }
            }
            // This runs even when no checkbox matched, so the separator is hidden whenever the
            // list is empty after the call.
            if (checkboxStackPanel.Children.Count == 0)
            {
                LayerSeparatorLine.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// 図形描画後のチェックボックスの選択状態の更新を行う
        /// </summary>
        /// <param name="element">中で持っているセッターまたはタグで検索をかけて図形を特定する</param>
        public void UpdateItemCheckBox(UIElement element)
        {
            // CropRectangle処理
            if (element is CropRectangle)
            {
                // The crop branch needs the crop checkbox's Tag to be an EditItemCrop; if it is
                // not, a CropRectangle carries on into the tuple searches below.
                if (cropCheckBox.Tag is EditItemCrop cropDrawn)
                {
                    cropShape = cropDrawn;
                    cropCheckBox.IsChecked = true;
                    UpdateCropPath(cropDrawn);
                    displayParameter(cropShape.CropRect);
                    return;
                }
            }

            // パラメータ表示の更新
            EditItem selectedItem = null;
            // The base image is tested first, and the separator line is made visible only when the
            // element belongs to the layer list instead.
            if (baseCheckBox.Tag is Tuple<EditItem, BackgroundStatus> baseTag && baseTag.Item1.Element == element)
            {
                selectedItem = baseTag.Item1;
                baseCheckBox.IsChecked = true;
            }
            else
            {
                foreach (CheckBox checkBox in checkboxStackPanel.Children.OfType<CheckBox>())
                {
                    // 要素は見つかっているので、処理の完了時点でループを抜ける
                    if (checkBox.Tag is Tuple<EditItem, BackgroundStatus> CheckBoxTagItem && CheckBoxTagItem.Item1.Element == element)
                    {
                        selectedItem = CheckBoxTagItem.Item1;
                        checkBox.IsChecked = true;
                        break;
                    }
                }
                LayerSeparatorLine.Visibility = Visibility.Visible;
            }
            // Parameters are shown even when no checkbox matched, while the selection frame below
            // is drawn only for a matched item.
            displayParameter(element);

            if (selectedItem != null)
            {
                // The first selection creates the frame; later selections move the existing frame
                // onto the new item.
                if (selectRectangle == null)
                {
                    CreateSelectedRectangle(selectedItem);
                }
                else
                {
                    SelectRectangleUpdate(selectedItem);
                }
            }
        }

        /// <summary>
        /// EditItemから対応するCheckBoxをツリーから検索する
        /// </summary>
        /// <param name="editItem">EditItem</param>
        private CheckBox SearchCheckBox(EditItem editItem)
        {
            // Matches by EditItem reference rather than by element, and returns null when no layer
            // in the stack holds the item.
            foreach (CheckBox checkBox in checkboxStackPanel.Children.OfType<CheckBox>())
            {
                if (checkBox.Tag is Tuple<EditItem, BackgroundStatus> tagItem && tagItem.Item1 == editItem)
                {
                    return checkBox;
                }
            }
            return null;
        }

        /// <summary>
        /// Cropの削除を行う
        /// </summary>
        private void DeleteCrop()
        {
            // Returns early when there is no crop, so calling this twice is harmless.
            if (cropShape == null)
            {
                return;
            }
            displayParameterReset();
            cropCheckBox.IsChecked = false;
            cropCheckBox.Visibility = Visibility.Collapsed;
            cropBorder.Visibility = Visibility.Hidden;
            drawingCanvas.Children.Remove(cropShape.CropRect);
            cropShape = null;
            isCropMode = false;
            cropCheckBox.Tag = null;
            // Every Path child of the canvas is removed, and this also clears the grey overlay
            // that SetCropPath inserts.
            drawingCanvas.Children.OfType<System.Windows.Shapes.Path>().ToList().ForEach(p => drawingCanvas.Children.Remove(p));
        }

        private void SetCropPath(CropRectangle crop)
        {
            // Exclude subtracts the crop rectangle from the whole canvas, so the overlay covers
            // everything except the crop area. For a 1000 by 800 canvas and a crop at (100,50)
            // sized 300 by 200, the shaded region is the full canvas with a 300 by 200 hole at
            // that point.
            RectangleGeometry fullCanvas = new RectangleGeometry(new Rect(0, 0, drawingCanvas.ActualWidth, drawingCanvas.ActualHeight));
            RectangleGeometry cropRect = new RectangleGeometry(new Rect(Canvas.GetLeft(crop), Canvas.GetTop(crop), crop.RectWidth, crop.RectHeight));
            CombinedGeometry combine = new CombinedGeometry(GeometryCombineMode.Exclude, fullCanvas, cropRect);
            // Alpha 128 of 255 gives black at about half opacity.
            SolidColorBrush grayoutBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(128, 0, 0, 0));
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path { Data = combine, Fill = grayoutBrush };
            // Existing Path children are cleared first, so repeated calls leave a single overlay
            // rather than stacking darker ones.
            drawingCanvas.Children.OfType<System.Windows.Shapes.Path>().ToList().ForEach(p => drawingCanvas.Children.Remove(p));
            // Inserting at the crop's index places the overlay just beneath the crop rectangle, so
            // the crop handles stay on top. If the crop is not on the canvas, no overlay is added.
            int grayoutIndex = drawingCanvas.Children.IndexOf(crop);
            if (grayoutIndex != -1)
            {
                drawingCanvas.Children.Insert(grayoutIndex, path);
            }
            crop.SetSelectMode(true);
        }

        /// <summary>
        /// 背景指定の削除を行う
        /// </summary>
        private void DeleteBaseImage()
        {
            // Nothing happens unless the base checkbox holds a background tuple, which is set only
            // after a successful import.
            if (!(baseCheckBox.Tag is Tuple<EditItem, BackgroundStatus> baseImageHolder))
            {
                return;
            }
            displayParameterReset();
            baseCheckBox.IsChecked = false;
            baseCheckBox.Visibility = Visibility.Hidden;
            // Showing the import button again lets the user bring in a new background after
            // deleting this one.
            baseImportButton.Visibility = Visibility.Visible;
            drawingCanvas.Children.Remove(baseImageHolder.Item1.Element);
            baseCheckBox.Tag = null;
        }

        private void ThicknessComboButton_Click(object sender, RoutedEventArgs e)
        {
            ThicknessPopup.IsOpen = !ThicknessPopup.IsOpen;
        }

        /// <summary>
        /// ストローク(線)の太さ処理設定
        /// </summary>
        /// <param name="setStrokeThicknessParam">設定された太さ</param>
        public void setStrokeThickness(double setStrokeThicknessParam)
        {
            // The new value is compared with the displayed text, so choosing the current thickness
            // again does nothing.
            if (thicknessText.Text == setStrokeThicknessParam.ToString() || selectedLayerCheckBox == null)
            {
                return;
            }
            // The display is updated before the checks below, so the shown value changes even when
            // the item is left as it was.
            strokeThicknessDisplaySetting(setStrokeThicknessParam);
            // The thickness is applied only when the selected checkbox's item is the same object
            // as _selectedItem.
            if (!(selectedLayerCheckBox.Tag is Tuple<EditItems.EditItem, BackgroundStatus> holder) || holder.Item1 != _selectedItem)
            {
                return;
            }
            EditItems.EditItem layer = holder.Item1;
            layer.SetStrokeThickness(setStrokeThicknessParam);
            // The frame is refreshed because a thicker stroke changes the item's outer size.
            SelectRectangleUpdate(layer);
            displayParameter(layer.Element);
            cropCheckBox.IsChecked = false;
        }

        private void StrokeTypeComboButton_Click(object sender, RoutedEventArgs e)
        {
            StrokeTypePopup.IsOpen = !StrokeTypePopup.IsOpen;
        }

        /// <summary>
        /// ストローク(線)の線種設定
        /// </summary>
        /// <param name="setStrokeTypeParam">設定された線種</param>
        public void SetStrokeType(DoubleCollection setStrokeTypeParam)
        {
            // A null dash pattern or the lack of a selected layer leaves everything unchanged.
            if (setStrokeTypeParam == null || selectedLayerCheckBox == null)
            {
                return;
            }
            if (!(selectedLayerCheckBox.Tag is Tuple<EditItems.EditItem, BackgroundStatus> holder) || holder.Item1 != _selectedItem)
            {
                return;
            }
            EditItems.EditItem layer = holder.Item1;
            layer.SetStrokeType(setStrokeTypeParam);
            cropCheckBox.IsChecked = false;
            // Unlike thickness, the display here is updated only after the item has accepted the
            // new type.
            strokeTypeDisplaySetting(setStrokeTypeParam);
        }

        private void OpacityComboButton_Click(object sender, RoutedEventArgs e)
        {
            OpacityPopup.IsOpen = !OpacityPopup.IsOpen;
        }

        private void FillOpacityComboButton_Click(object sender, RoutedEventArgs e)
        {
            FillOpacityPopup.IsOpen = !FillOpacityPopup.IsOpen;
        }

        /// <summary>
        /// Keeps the text label and the selector control showing the same opacity value.
        /// </summary>
        private void strokeOpacityDisplaySetting(double strokeOpacityValue, TextBlock textBlock, OpacitySelector selector)
        {
            string strokeOpacity = strokeOpacityValue.ToString();
            textBlock.Text = strokeOpacity;
            selector.SetOpacityValue(strokeOpacityValue);
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            ClosePopup();
        }
        /// <summary>
        /// Computes the scale at which the whole canvas, with its rulers and margins, fits the
        /// visible scroll area. For example, an area of 1015 by 715 becomes 1000 by 700 after the
        /// 15 deducted below. With a canvas plus margins of 1250 by 700, the scales are 0.8 and
        /// 1.0, and the smaller, 0.8, is chosen so that both directions fit.
        /// </summary>
        private void CalcDefaultScale()
        {
            var lineMargin = rulerBorder.Margin.Left + rulerBorder.Margin.Right;
            var rulerVerticalMargin = rulerBorderVertical.Margin.Top + rulerBorderVertical.Margin.Bottom;
            var zoomGridMargin = ZoomableGrid.Margin.Left + ZoomableGrid.Margin.Right;
            // The horizontal extra is the ruler's side margins, the vertical ruler's width and the
            // grid's side margins.
            var horizontalMargin = lineMargin + rulerBorderVertical.Width + zoomGridMargin;
            var verticalMargin = rulerBorder.Height + rulerVerticalMargin + ZoomableGrid.Margin.Top + ZoomableGrid.Margin.Bottom;

            var scrollHorizontalWidth = canvasScrollBar.ActualWidth - 15;
            var scrollVerticalWidth = canvasScrollBar.ActualHeight - 15;
            var canvasToScrollHorizontalWidth = drawingCanvas.Width + horizontalMargin;
            var canvasToScrollVerticalWidth = drawingCanvas.Height + verticalMargin;

            var scaleHorizontal = scrollHorizontalWidth / canvasToScrollHorizontalWidth;
            var scaleVertical = scrollVerticalWidth / canvasToScrollVerticalWidth;
            defaultScale = Math.Min(scaleHorizontal, scaleVertical);
        }

        private void UpdateZoomContentWrapper()
        {
            var scaleT = new ScaleTransform();
            // The slider multiplies the fit scale, so a slider value of 1 always means fit to
            // window. For example, 0.8 times 1.5 gives 1.2.
            var zoom = defaultScale * zoomSliderValue;
            scaleT.ScaleX = zoom;
            scaleT.ScaleY = zoom;
            // A LayoutTransform is applied during layout, so the scroll viewer measures the scaled
            // size and its scroll range grows with the zoom.
            zoomContentWrapper.LayoutTransform = scaleT;
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ClosePopup();
            // The fit scale is recomputed before the zoom is applied, so the zoom uses the new
            // window size.
            CalcDefaultScale();
            UpdateZoomContentWrapper();
            SetLayerMaxHeight();
            if (WindowState == WindowState.Maximized)
            {
                // When the maximized window is at least as wide or tall as the primary screen, it
                // is centred horizontally and pinned to the top. A 2000-wide window on a 1920
                // screen gets Left = -40.
                if ((Width >= SystemParameters.PrimaryScreenWidth) || (Height >= SystemParameters.PrimaryScreenHeight))
                {
                    Left = (SystemParameters.PrimaryScreenWidth - Width) / 2;
                    Top = 0;
                }
            }
        }

        private void SetLayerMaxHeight()
        {
            // The scroll viewer gets whatever height remains after this fixed 32 and the toolbar,
            // title, crop and base panels are subtracted from the window height.
            int resizeGripHeight = 32;
            LayerItemScrollViewer.MaxHeight = ActualHeight - resizeGripHeight -
                          ToolbarOverlay.ActualHeight -
                          LayerTitle.ActualHeight -
                          CropStackPanel.ActualHeight -
                          BaseStackPanel.ActualHeight;
        }

        private void ClosePopup()
        {
            // Each popup is checked for null before it is closed, and the help menu is closed
            // last.
            if (DeleteCopyPopup != null)
            {
                DeleteCopyPopup.IsOpen = false;
            }
            if (drawTypeSelectPopup != null)
            {
                drawTypeSelectPopup.IsOpen = false;
            }
            if (OutlineColorPopup != null)
            {
                OutlineColorPopup.IsOpen = false;
            }
            if (FillColorPopup != null)
            {
                FillColorPopup.IsOpen = false;
            }
            if (OpacityPopup != null)
            {
                OpacityPopup.IsOpen = false;
            }
            if (FillOpacityPopup != null)
            {
                FillOpacityPopup.IsOpen = false;
            }
            if (ThicknessPopup != null)
            {
                ThicknessPopup.IsOpen = false;
            }
            if (StrokeTypePopup != null)
            {
                StrokeTypePopup.IsOpen = false;
            }
            helpMenuControl.CloseMenu();
        }

        private void drawTypeDisplayButton_Click(object sender, RoutedEventArgs e)
        {
            drawTypeSelectPopup.IsOpen = !drawTypeSelectPopup.IsOpen;
        }

        private void showLimitItemDialog()
        {
            var caption = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
            var message = CommonFunction.GetLocalizeResource("Edit_Error_LimitItem");
            // Shows a modal notice that the item limit has been reached; WindowGrayOut is passed
            // to the dialog with this window as owner.
            SimpleNotifyWindow dlg = new SimpleNotifyWindow(this, caption, message, WindowGrayOut);
            dlg.ShowDialog();
        }

        /// <summary>
        /// 多角形図形から外接矩形のX, Y, Width, Heightを取得する
        /// </summary>
        private Rect GetXYWHFromPolyline(Polyline polyLine)
        {
            // Enumerable.Min and Max throw on an empty sequence, so the polyline needs at least
            // one point. For the points (10,20), (50,5) and (30,40), the result is Rect(10, 5, 40,
            // 35).
            var minX = polyLine.Points.Min(p => p.X);
            var minY = polyLine.Points.Min(p => p.Y);
            var maxX = polyLine.Points.Max(p => p.X);
            var maxY = polyLine.Points.Max(p => p.Y);
            return new Rect(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// 現在選択中の図の縦横比固定状態を取得
        /// </summary>
        private bool GetCurrentAspectKeepState()
        {
            // Cropが選択中の場合
            if (cropCheckBox.IsChecked == true && cropShape != null)
            {
                // A checked crop takes priority over any other selected item.
                return cropShape.IsKeepAspect;
            }
            
            // その他の図が選択中の場合
            return _selectedItem?.IsKeepAspect ?? false;
        }

        /// <summary>
        /// 現在選択中の図の縦横比固定状態を設定
        /// </summary>
        private void SetCurrentAspectKeepState(bool isAspectKeep)
        {
            // Cropが選択中の場合
            if (cropCheckBox.IsChecked == true && cropShape != null)
            {
                // UpdateAspectRatio is called after the flag is set so that the stored ratio
                // matches the item's current size.
                cropShape.IsKeepAspect = isAspectKeep;
                cropShape.UpdateAspectRatio();
                return;
            }
            
            // その他の図が選択中の場合
            if (_selectedItem != null)
            {
                _selectedItem.IsKeepAspect = isAspectKeep;
                _selectedItem.UpdateAspectRatio();
            }
        }

        /// <summary>
        /// アスペクト比ボタンの表示状態を更新
        /// </summary>
        private void UpdateAspectKeepButtonDisplay(bool isAspectKeep)
        {
            aspectKeepButton.IsChecked = isAspectKeep;
        }

        /// <summary>
        /// アスペクト比固定状態変更のUndo処理用メソッド
        /// </summary>
        public bool UndoAspectKeepStateChange(EditItems.EditItem editItem, bool previousAspectKeepState, double previousAspectRatio)
        {
            // 図のアスペクト比状態を復元
            editItem.IsKeepAspect = previousAspectKeepState;
            // The flag and ratio are restored directly, without calling UpdateAspectRatio, so the
            // earlier ratio is not overwritten by the current size. The method always returns
            // true.
            editItem.OriginalAspectRatio = previousAspectRatio;

            // ボタンの表示状態を更新
            UpdateAspectKeepButtonDisplay(previousAspectKeepState);
            return true;
        }

        /// <summary>
        /// 比率ボタン押下時の処理
        /// </summary>
        private void aspectKeepButton_Click(object sender, RoutedEventArgs e)
        {
            // 現在の状態を取得
            bool currentState = GetCurrentAspectKeepState();
            // The state is read from the crop first and otherwise from _selectedItem, in the same
            // order that SetCurrentAspectKeepState writes it.
            bool newState = !currentState;

            // 対象となるEditItemを取得
            EditItems.EditItem targetItem = null;
            double currentAspectRatio = 1.0;

            // Only the crop, shapes and curves take part; any other kind of selected item leaves
            // the button unchanged.
            if (cropCheckBox.IsChecked == true && cropShape != null)
            {
                targetItem = cropShape;
                currentAspectRatio = targetItem.OriginalAspectRatio;
            }
            else if (_selectedItem is EditItems.EditItemShape || _selectedItem is EditItems.EditItemCurve)
            {
                targetItem = _selectedItem;
                currentAspectRatio = targetItem.OriginalAspectRatio;
            }

            // EditItemが取得できない場合は処理を終了
            if (targetItem == null)
            {
                return;
            }

            // Undoコマンドを作成して実行
            var command = new AspectKeepStateCommand(targetItem, currentState, currentAspectRatio);
            EditManager.Instance.ExecuteCommand(command);

            // 状態を設定して表示を更新
            SetCurrentAspectKeepState(newState);
            UpdateAspectKeepButtonDisplay(newState);
        }

        private void DisableItemParameterControls(Button button)
        {
            // The outline button dims stroke opacity, thickness and line type to 0.4 and disables
            // them; any other button affects only fill opacity.
            if (button == OutlineColorButton)
            {
                OpacityPopupPlace.Opacity = 0.4;
                OpacityComboButton.IsEnabled = false;
                ThicknessPopupPlace.Opacity = 0.4;
                ThicknessComboButton.IsEnabled = false;
                StrokeTypePopupPlace.Opacity = 0.4;
                StrokeTypeComboButton.IsEnabled = false;
            }
            else
            {
                FillOpacityPopupPlace.Opacity = 0.4;
                FillOpacityComboButton.IsEnabled = false;
            }
        }

        private void EnableItemParameterControls(bool isOutline)
        {
            // This reverses DisableItemParameterControls: true restores the three outline controls
            // and false restores fill opacity.
            if (isOutline)
            {
                OpacityPopupPlace.Opacity = 1.0;
                OpacityComboButton.IsEnabled = true;
                ThicknessPopupPlace.Opacity = 1.0;
                ThicknessComboButton.IsEnabled = true;
                StrokeTypePopupPlace.Opacity = 1.0;
                StrokeTypeComboButton.IsEnabled = true;
            }
            else
            {
                FillOpacityPopupPlace.Opacity = 1.0;
                FillOpacityComboButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// 背景画像のインポート
        /// </summary>
        private void baseImportButton_Click(object sender, RoutedEventArgs e)
        {
            // Besides the image, ImportImageSource leaves a new EditItemImage in _currentItem,
            // which becomes the base checkbox's Tag below.
            var imageSource = ImportImageSource();
            // A cancelled dialog or a rejected file returns null, and the import button stays
            // visible.
            if (imageSource == null)
            {
                return;
            }
            EditManager.Instance.ExecuteCommand(new InputImageCommand(drawingCanvas, imageSource, 0));
            // ドローでインポートしたらモードをSelectに戻す
            changeMode(Mode.Select);
            baseImportButton.Visibility = Visibility.Hidden;
            baseCheckBox.Visibility = Visibility.Visible;
            baseCheckBox.Content = createBaseImageContent();
            // Without an item, the checkbox stays visible but untagged, so the deletion and
            // selection code in this file will not treat it as a background.
            if (_currentItem == null)
            {
                return;
            }
            baseCheckBox.Tag = new Tuple<EditItem, BackgroundStatus>(_currentItem, BackgroundStatus.On);
        }

        /// <summary>
        /// 下のガイドラインの画像を指定ディレクトリから取得し表示する
        /// </summary>
        /// <returns>インポートするファイル</returns>
        private Image ImportImageSource()
        {
            // 他の図形描画を強制リセット
            displayParameterReset();
            // Any current layer or crop selection is cleared before the dialog opens.
            if (selectedLayerCheckBox != null)
            {
                selectedLayerCheckBox.IsChecked = false;
            }
            if (cropCheckBox.IsChecked == true)
            {
                cropCheckBox.IsChecked = false;
            }
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "Image Files (*.png; *.jpeg; *.jpg)|*.png;*.jpeg;*.jpg"
            };

            // Only a cancelled dialog switches the mode to Draw; files that are rejected later
            // return without a mode change.
            if (dialog.ShowDialog() == false)
            {
                //Drawに変更する
                changeMode(Mode.Draw);
                return null;
            }
            bmpImage = new BitmapImage();
            path = dialog.FileName;
            List<System.Drawing.Imaging.ImageCodecInfo> imageCodecInfo = null;
            System.Drawing.Bitmap bmp = null;
            try
            {
                // Opening the file with System.Drawing checks that it decodes at all; an
                // unreadable file raises ArgumentException, which is reported below.
                bmp = new System.Drawing.Bitmap(path);
            }
            catch (ArgumentException)
            {
                var caption = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                var message = CommonFunction.GetLocalizeResource("Edit_Error_NotSupportImportImage");
                SimpleNotifyWindow dlg = new SimpleNotifyWindow(this, caption, message, WindowGrayOut);
                dlg.ShowDialog();
                return null;
            }
            // The format is judged by the decoded data, not by the extension: only a JPEG or PNG
            // decoder whose FormatID matches the bitmap's RawFormat is accepted.
            imageCodecInfo = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders()
                .Where(l => l.FormatDescription == "JPEG" || l.FormatDescription == "PNG")
                .Where(l => l.FormatID == bmp?.RawFormat.Guid)
                .ToList();
            // The GDI+ bitmap is used only for the format check and is disposed before the file is
            // opened again.
            bmp.Dispose();
            if (imageCodecInfo == null || imageCodecInfo.Count == 0)
            {
                var caption = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                var message = CommonFunction.GetLocalizeResource("Edit_Error_NotSupportImportImage");
                SimpleNotifyWindow dlg = new SimpleNotifyWindow(this, caption, message, WindowGrayOut);
                dlg.ShowDialog();
                return null;
            }
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    //画像の読み込み
                    bmpImage.BeginInit();
                    bmpImage.StreamSource = stream;
                    // Setting only DecodePixelWidth decodes the image 500 pixels wide with its
                    // aspect ratio kept.
                    bmpImage.DecodePixelWidth = 500;
                    // OnLoad reads all the pixels during EndInit, so the stream can be closed when
                    // the using block ends.
                    bmpImage.CacheOption = BitmapCacheOption.OnLoad;
                    bmpImage.CreateOptions = BitmapCreateOptions.None;

                    //画像の向き情報を取得して回転を適用
                    var rotate = GetRotateFlipType(path);
                    bmpImage.Rotation = (Rotation)rotate;

                    bmpImage.EndInit();
                    // Freezing makes the bitmap read-only, so WPF can share it without copying.
                    bmpImage.Freeze();
                }
            }
            catch (NotSupportedException)
            {
                var caption = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                var message = CommonFunction.GetLocalizeResource("Edit_Error_NotSupportImportImage");
                SimpleNotifyWindow dlg = new SimpleNotifyWindow(this, caption, message, WindowGrayOut);
                dlg.ShowDialog();
                return null;
            }

            // Fits the image inside the border without stretching it. A 500 by 250 image (ratio
            // 2.0) in an 800 by 600 border (ratio 1.33) is wider, so it becomes 800 by 400.
            var aspectRatio = (double)bmpImage.PixelWidth / (double)bmpImage.PixelHeight;
            var canvasAspectRatio = border.Width / border.Height;
            double newWidth, newHeight;
            if (aspectRatio > canvasAspectRatio)
            {
                newWidth = border.Width;
                newHeight = border.Width / aspectRatio;
            }
            else
            {
                newWidth = border.Height * aspectRatio;
                newHeight = border.Height;
            }

            Image baseImage = new Image
            {
                Source = bmpImage,
                Width = newWidth,
                Height = newHeight
            };
            _currentItem = new EditItemImage(drawingCanvas, baseImage);
            // The spare space is cast to int before dividing, so the offset is a whole number. An
            // 800 by 400 image in an 800 by 600 border is placed at (0, 100), and a spare width of
            // 101 gives 50.
            Canvas.SetLeft(baseImage, (int)(border.Width - newWidth) / 2);
            Canvas.SetTop(baseImage, (int)(border.Height - newHeight) / 2);

            return baseImage;
        }

        public StackPanel createBaseImageContent()
        {
            StackPanel content = new StackPanel { Orientation = Orientation.Horizontal };

            // The icon is loaded from a relative Uri; the text next to it is the localized
            // image-layer name, wrapped by createCheckBoxContent.
            Image icon = new Image { Source = new BitmapImage(new Uri(@"Images/ic_item_picture.png", UriKind.Relative)), Width = 24, Height = 24, Margin = new Thickness(16, 0, 0, 0) };
            TextBlock layerName = new TextBlock { Text = CommonFunction.GetLocalizeResource("Edit_Layer_Image"), Width = 207, Height = 21, Foreground = new SolidColorBrush(Colors.White), FontSize = 16, HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(16, 0, 0, 0) };

            content.Children.Add(icon);
            content.Children.Add(createCheckBoxContent(layerName));
            return content;
        }

        private void baseCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (!(sender is CheckBox clicked))
                return;

            // Checking the background unchecks the crop and any other checked layer, so only one
            // item is selected at a time.
            cropCheckBox.IsChecked = false;

            if (currentlyChecked != null && currentlyChecked != clicked)
                currentlyChecked.IsChecked = false;

            changeMode(Mode.Select);
            currentlyChecked = baseCheckBox;
            baseCheckBox.IsChecked = true;
            IsCropCloseButtonClick = false;
            // The selection is cleared first, so an untagged base checkbox leaves nothing
            // selected.
            _selectedItem = null;

            if (baseCheckBox.Tag is Tuple<EditItem, BackgroundStatus> baseHolder)
            {
                _selectedItem = baseHolder.Item1;
                displayParameter(_selectedItem.Element);
                CreateSelectedRectangle(_selectedItem);
            }
        }

        private void baseCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking removes the selection frame and resets the parameter panel, but keeps the
            // image on the canvas.
            RemoveSelectRectangle();
            _selectedItem = null;

            displayParameterReset();
        }
    }
}
