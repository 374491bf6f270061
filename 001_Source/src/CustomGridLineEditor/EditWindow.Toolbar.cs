/*
 * Toolbar and layer-panel handlers for the edit window. Choosing a draw shape records it in
 * currentDrawType, swaps the toolbar icon and tooltip, and enters draw mode through changeMode.
 * Draw mode is refused once the layer panel reaches CheckBoxLimit. The crop button, the crop layer
 * checkbox and its right-click popup share cropShape, _selectedItem and two flags that decide
 * whether the crop description border appears. Rulers are rebuilt whenever their borders resize,
 * and Undo clears every layer checkbox and switches to select mode before calling
 * EditManager.Instance.Undo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Xml.Linq;
using CustomGridLineEditor.EditItems;
using Line = System.Windows.Shapes.Line;
using Path = System.Windows.Shapes.Path;
using Point = System.Windows.Point;

namespace CustomGridLineEditor
{
    /// <summary>
    /// EditWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class EditWindow : Window
    {
        /// <summary>
        /// Applies a draw shape chosen from the popup. If the panel is already full, it shows the
        /// limit dialog and returns before anything changes, so the mode, the draw type and the
        /// open popup all stay as they were. Otherwise it enters draw mode, unchecks the selected
        /// layer, and sets the type together with its "_on" icon and tooltip. A value outside the
        /// four cases leaves currentDrawType and the icon unchanged, but the popup still closes.
        /// </summary>
        private void drawType_Click(DrawType type)
        {
            // Children.Count counts every child element of the panel, whatever its type.
            if (checkboxStackPanel.Children.Count >= CheckBoxLimit)
            {
                showLimitItemDialog();
                return;
            }

            changeMode(Mode.Draw);
            // No layer may be selected, so the field can be null here.
            if (selectedLayerCheckBox != null)
            {
                selectedLayerCheckBox.IsChecked = false;
            }

            switch (type)
            {
                case DrawType.Rectangle:
                    currentDrawType = DrawType.Rectangle;
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_square_on.png", UriKind.Relative));
                    SetDrawTypeToolTip(CommonFunction.GetLocalizeResource("Edit_ToolTip_ToolbarDrawMode_Rectangle"));
                    break;
                case DrawType.Ellipse:
                    currentDrawType = DrawType.Ellipse;
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_circle_on.png", UriKind.Relative));
                    SetDrawTypeToolTip(CommonFunction.GetLocalizeResource("Edit_ToolTip_ToolbarDrawMode_Ellipse"));
                    break;
                case DrawType.VariableLine:
                    currentDrawType = DrawType.VariableLine;
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_stroke_on.png", UriKind.Relative));
                    SetDrawTypeToolTip(CommonFunction.GetLocalizeResource("Edit_ToolTip_ToolbarDrawMode_Line"));
                    break;
                case DrawType.Curve:
                    currentDrawType = DrawType.Curve;
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_curve_on.png", UriKind.Relative));
                    SetDrawTypeToolTip(CommonFunction.GetLocalizeResource("Edit_ToolTip_ToolbarDrawMode_Curve"));
                    break;
            }

            // Closed after every call that gets past the limit check, so choosing a shape also
            // dismisses the shape list.
            drawTypeSelectPopup.IsOpen = false;
        }

        /// <summary>
        /// ToolTipを設定する
        /// </summary>
        private void SetDrawTypeToolTip(string content)
        {
            // A new ToolTip is built on each call, so the button always shows the text passed
            // last, styled with the CustomToolTipStyle resource.
            this.drawTypeDisplayButton.ToolTip = new ToolTip { Content = content, Style = (Style)FindResource("CustomToolTipStyle") };
        }

        /// <summary>
        /// Shows the "_off" icon for the current draw type. currentDrawType and the tooltip are not
        /// changed, and a type outside the four cases leaves the icon as it is.
        /// </summary>
        private void DrawTypeOffMode()
        {
            switch (currentDrawType)
            {
                case DrawType.Rectangle:
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_square_off.png", UriKind.Relative));
                    break;
                case DrawType.Ellipse:
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_circle_off.png", UriKind.Relative));
                    break;
                case DrawType.VariableLine:
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_stroke_off.png", UriKind.Relative));
                    break;
                case DrawType.Curve:
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_curve_off.png", UriKind.Relative));
                    break;
            }
        }

        /// <summary>
        /// Counterpart of DrawTypeOffMode that restores the "_on" icon for the same draw type,
        /// again without changing currentDrawType.
        /// </summary>
        private void DrawTypeOnMode()
        {
            switch (currentDrawType)
            {
                case DrawType.Rectangle:
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_square_on.png", UriKind.Relative));
                    break;
                case DrawType.Ellipse:
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_circle_on.png", UriKind.Relative));
                    break;
                case DrawType.VariableLine:
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_stroke_on.png", UriKind.Relative));
                    break;
                case DrawType.Curve:
                    drawTypeDisplayImage.Source = new BitmapImage(new Uri("Images/ic_drawItem_curve_on.png", UriKind.Relative));
                    break;
            }
        }

        /// <summary>
        /// Each click flips the popup. drawType_Click also closes it once a shape is picked.
        /// </summary>
        private void chevronButton_Click(object sender, RoutedEventArgs e)
        {
            drawTypeSelectPopup.IsOpen = !drawTypeSelectPopup.IsOpen;
        }

        private void OutlineColorButton_Click(object sender, RoutedEventArgs e)
        {
            OutlineColorPopup.IsOpen = !OutlineColorPopup.IsOpen;
        }

        private void FillColorButton_Click(object sender, RoutedEventArgs e)
        {
            FillColorPopup.IsOpen = !FillColorPopup.IsOpen;
        }


        /// <summary>
        /// Callback for the discard-changes dialog. Any result other than YES sets isClose to
        /// false, so a value left from an earlier dialog cannot close the window.
        /// </summary>
        private void ConfirmDialogCloseResultEvent(ConfirmCheckEventArgs e)
        {



            if (ConfirmResultValue.YES == e.Result)
            { _closeData.isClose = true; }
            else
            { _closeData.isClose = false; }

        }

        /// <summary>
        /// Goes back to the preview window after the user confirms discarding changes. The dialog
        /// is modal, and its result reaches _closeData through ConfirmDialogCloseResultEvent while
        /// it is open.
        /// </summary>
        private void iconHome_Click(object sender, RoutedEventArgs e)
        {
            //プレビュー画面フォームへ戻る
            //変更内容破棄の確認ダイアログを表示

            String message = CommonFunction.GetLocalizeResource("Common_General_ChangeDiscardConfirmation");

            String title = "";

            ConfirmCheckWindow confirmCheckWindow = new
                ConfirmCheckWindow(this, title, message, ConfirmButtonType.NoYes, WindowGrayOut, false, false);
            //ConfirmCheckEventを呼び出し元へ投げる（イベントを登録）
            confirmCheckWindow.m_event += ConfirmDialogCloseResultEvent;
            // ShowDialog blocks until the dialog closes, so the isClose check below already sees
            // the value the handler wrote.
            confirmCheckWindow.ShowDialog();
            // Detaching after the dialog keeps repeated Home clicks from stacking handlers on the
            // event.
            confirmCheckWindow.m_event -= ConfirmDialogCloseResultEvent;

            //YESなら閉じる
            if (_closeData.isClose)
            {
                // The main window is shown before this one closes, and closeReason is set before
                // Close so the reason is already recorded while the window is closing.
                Application.Current.MainWindow.Show();
                _closeData.closeReason = CloseReason.ToPreviewWindow;
                this.Close();
                //EditWindowを閉じて閉じてプレビュー画面を開く
            }
        }

        /// <summary>
        /// Toggles between select and draw mode based on isSelected. Entering draw mode is blocked
        /// by the same CheckBoxLimit check as drawType_Click, and leaving for select mode is never
        /// blocked.
        /// </summary>
        private void selectButton_Click(object sender, RoutedEventArgs e)
        {
            if (isSelected)
            {
                if (checkboxStackPanel.Children.Count >= CheckBoxLimit)
                {
                    showLimitItemDialog();
                    return;
                }
                changeMode(Mode.Draw);
            }
            else
            {
                changeMode(Mode.Select);
            }
        }
        
        /// <summary>
        /// ConfirmCheckWindowから受け取った結果を設定
        /// </summary>
        /// <param name="e">ユーザ入力による結果</param>
        private void ConfirmDialogMultipleImageResultEvent(ConfirmCheckEventArgs e)
        {
            _multiImageRes = e.Result;
        }

        /// <summary>
        /// The current direction is read from the text of the displayed image's UriSource, not from
        /// isRotate. The right-facing image switches to left with isRotate true, and any other
        /// source switches to right with isRotate false.
        /// </summary>
        private void rotateButton_Click(object sender, RoutedEventArgs e)
        {

            if (((BitmapImage)outputDirectionImage.Source).UriSource.ToString() == "Images/Camera_right.png")
            {
                outputDirectionImage.Source = new BitmapImage(new Uri("Images/Camera_left.png", UriKind.Relative));
                isRotate = true;
            }
            else
            {
                outputDirectionImage.Source = new BitmapImage(new Uri("Images/Camera_right.png", UriKind.Relative));
                isRotate = false;
            }
            
        }

        /// <summary>
        /// Only one crop shape may exist. If cropShape is already set, the handler just shows a
        /// notice. Otherwise it unchecks the base and every layer checkbox, then switches between
        /// crop mode and select mode depending on isCropMode.
        /// </summary>
        private void cropButton_Click(object sender, RoutedEventArgs e)
        {
            if (cropShape != null)
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle"); ;
                string message = CommonFunction.GetLocalizeResource("Edit_Error_addCrop");
                var dlg = new SimpleNotifyWindow(this, title, message, WindowGrayOut);
                dlg.ShowDialog();
            }
            else
            {
                baseCheckBox.IsChecked = false;
                // The is-pattern skips any child of the panel that is not a CheckBox.
                for (int i = 0; i < checkboxStackPanel.Children.Count; i++)
                {
                    if (checkboxStackPanel.Children[i] is CheckBox checkBox)
                    {
                        checkBox.IsChecked = false;
                    }
                }
                // Clearing this flag lets cropCheckBox_Checked show the crop description again for
                // the new crop, unless it was closed for good.
                IsCropCloseButtonClick = false;
                if (isCropMode)
                {
                    changeMode(Mode.Select);
                }
                else
                {
                    changeMode(Mode.Crop);
                }

            }
        }

        /// <summary>
        /// The button style, icon, both center lines and isCenterLineVisible are switched together,
        /// so the flag always matches what is on screen.
        /// </summary>
        private void centerLineButton_Click(object sender, RoutedEventArgs e)
        {
            if (isCenterLineVisible) //true = visible
            {
                centerLineButton.Style = (Style)FindResource("ToolbarNoFrameBlackButtonStyle");
                centerLineButtonImage.Source = new BitmapImage(new Uri("Images/ic_button_centerLine_off.png", UriKind.Relative));
                centerLineHorizontal.Visibility = Visibility.Collapsed;
                centerLineVertical.Visibility = Visibility.Collapsed;
                isCenterLineVisible = false;
            }
            else
            {
                centerLineButton.Style = (Style)FindResource("RoundWhiteButtonStyle");
                centerLineButtonImage.Source = new BitmapImage(new Uri("Images/ic_button_centerLine_on.png", UriKind.Relative));
                centerLineHorizontal.Visibility = Visibility.Visible;
                centerLineVertical.Visibility = Visibility.Visible;
                isCenterLineVisible = true;
            }
        }

        private void CropBorderCloseButton_Click(object sender, RoutedEventArgs e)
        {
            // The "do not display" choice is recorded before the border is hidden.
            // IsCropCloseButtonClick then hides it only until the crop button is pressed again.
            UpdateCropDescriptionCloseFlag();
            IsCropCloseButtonClick = true;
            cropBorder.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Only ever sets the flag to true. Unticking the box later does not bring the description
        /// back.
        /// </summary>
        private void UpdateCropDescriptionCloseFlag()
        {
            if (checkBoxDoNotDisplay.IsChecked == true)
            {
                isCropDescriptionClosedForever = true;
            }
        }

        /// <summary>
        /// Selects the crop layer. It makes the checkboxes act like radio buttons by unchecking
        /// currentlyChecked when that is a different box. With no cropShape, it stops right after
        /// that step.
        /// </summary>
        private void cropCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (!(sender is CheckBox checkBox)) return;

            if (currentlyChecked != null && currentlyChecked != checkBox)
            {
                currentlyChecked.IsChecked = false;
            }

            if (cropShape == null) return;

            checkBox.IsChecked = true;
            changeMode(Mode.Select);

            // 一度だけ表示されるように条件を設定

            if (!isCropDescriptionClosedForever)
            {
                cropBorder.Visibility = Visibility.Visible;
            }

            if (IsCropCloseButtonClick)
            {
                cropBorder.Visibility = Visibility.Collapsed;
            }

            checkBox.Visibility = Visibility.Visible;
            // Tag links the checkbox to its shape, and _selectedItem makes the crop the target of
            // the parameter and path updates below.
            checkBox.Tag = cropShape;
            _selectedItem = cropShape;

            // Parameters, crop path and aspect-lock button are all refreshed from the same
            // cropShape, so the panel reflects the crop just selected.
            displayParameter(cropShape.CropRect);
            UpdateCropPath(_selectedItem);
            UpdateAspectKeepButtonDisplay(cropShape.IsKeepAspect);


            // The row content is built only the first time and then reused on later checks.
            if (checkBox.Content == null)
            {
                checkBox.Content = createCropContent();
            }
        }


        // Cropコンテンツ生成関数
        public StackPanel createCropContent()
        {
            // Builds one horizontal layer row: a 24x24 crop icon, then a grid with the localized
            // "crop" label and a visibility button from createCheckBoxContent.
            var content = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal
            };
            var icon = new System.Windows.Controls.Image()
            {
                Source = new BitmapImage(new Uri("Images/ic_item_crop.png", UriKind.Relative)),
                Width = 24,
                Height = 24,
                Margin = new Thickness(16, 0, 0, 0)
            };
            var layerName = new System.Windows.Controls.TextBlock()
            {
                Text = CommonFunction.GetLocalizeResource("Edit_Layer_Crop"),
                Width = 207,
                Height = 21,
                Foreground = new SolidColorBrush(System.Windows.Media.Colors.White),
                FontSize = 16,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                Margin = new Thickness(16, 0, 0, 0)
            };

            content.Children.Add(icon);
            content.Children.Add(createCheckBoxContent(layerName));
            return content;
        }


        /// <summary>
        /// Lays out a label in a star-sized first column and a 24x24 button in an auto-sized second
        /// column, so the label takes the leftover width. Every call creates a new button wired to
        /// additionalButton_Click.
        /// </summary>
        private Grid createCheckBoxContent(System.Windows.Controls.TextBlock textBlock)
        {
            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            Button button = new Button()
            {
                Width = 24,
                Height = 24,
                Background = new SolidColorBrush(System.Windows.Media.Colors.Transparent),
                BorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Transparent),
                Margin = new Thickness(16, 0, 0, 0)
            };
            var showImage = new System.Windows.Controls.Image
            {
                Source = new BitmapImage(new Uri("Images/ic_item_visibility.png", UriKind.Relative)),
                VerticalAlignment = VerticalAlignment.Center
            };
            var InnerGrid = new Grid();
            InnerGrid.Children.Add(showImage);

            button.Content = InnerGrid;
            button.Click += additionalButton_Click;
            button.Style = (Style)FindResource("ToolbarNoFrameBlackButtonStyle");

            ToolTip toolTip = new ToolTip { Content = CommonFunction.GetLocalizeResource("Edit_ToolTip_LayerHideButton"), Style = (Style)FindResource("CustomToolTipStyle") };
            button.ToolTip = toolTip;

            grid.Children.Add(textBlock);
            Grid.SetColumn(textBlock, 0);
            grid.Children.Add(button);
            Grid.SetColumn(button, 1);
            return grid;
        }

        /// <summary>
        /// Deselects the crop. The crop rectangle leaves select mode, every Path on the drawing
        /// canvas is removed, and the rectangle is re-added. Then the selection and parameter panel
        /// are cleared, the "do not display" choice is recorded, and the description is hidden.
        /// </summary>
        private void cropCheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (cropShape != null)
            {
                cropShape.CropRect.SetSelectMode(false);
                // ToList takes a snapshot first, because removing items from Children while
                // enumerating it directly would throw.
                drawingCanvas.Children.OfType<Path>().ToList().ForEach(p => drawingCanvas.Children.Remove(p));
                drawingCanvas.Children.Remove(cropShape.CropRect);
                // Removing and adding again moves the rectangle to the end of Children. With equal
                // ZIndex, a Canvas draws later children on top.
                drawingCanvas.Children.Add(cropShape.CropRect);
            }
            _selectedItem = null;

            displayParameterReset();

            UpdateCropDescriptionCloseFlag();
            cropBorder.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// CheckBoxのPopupを動的に生成する
        /// </summary>
        /// <param name="checkBox">対象のチェックボックス</param>
        private Popup CreatePopup(CheckBox checkBox, Action? onDelete, Action? onReproduction, Action? onReplace)
        {
            // Builds the right-click menu for a layer checkbox. Delete is always added, Reproduce
            // only for layers other than crop and base, and Replace only for the base checkbox.
            // For example, a normal layer gets Delete and Reproduce, while the base layer gets
            // Delete and Replace.
            var popupContent = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Vertical
            };
            var deleteTextBlock = new System.Windows.Controls.TextBlock()
            {
                Text = CommonFunction.GetLocalizeResource("Edit_Layer_Delete"),
                FontSize = 16,
                Width = 192,
                Height = 21,
            };
            var deleteButton = new System.Windows.Controls.Button()
            {
                Content = deleteTextBlock,
                Width = 224,
                Height = 40,
                Margin = new Thickness(0, 11, 0, 0),
                Style = (Style)FindResource("NoFrameBlackButtonStyle")
            };

            var reproduceTextBlock = new System.Windows.Controls.TextBlock()
            {
                Text = CommonFunction.GetLocalizeResource("Edit_Layer_Reproduce"),
                FontSize = 16,
                Width = 192,
                Height = 21
            };
            var reproduceButton = new System.Windows.Controls.Button()
            {
                Content = reproduceTextBlock,
                Width = 224,
                Height = 40,
                Margin = new Thickness(0, 4, 0, 0),
                Style = (Style)FindResource("NoFrameBlackButtonStyle")
            };

            var replaceTextBlock = new System.Windows.Controls.TextBlock()
            {
                Text = CommonFunction.GetLocalizeResource("Edit_Layer_Replace"),
                FontSize = 16,
                Width = 192,
                Height = 21
            };
            var replaceButton = new System.Windows.Controls.Button()
            {
                Content = replaceTextBlock,
                Width = 224,
                Height = 40,
                Margin = new Thickness(0, 4, 0, 0),
                Style = (Style)FindResource("NoFrameBlackButtonStyle")
            };

            popupContent.Children.Add(deleteButton);
            // Crop and base are excluded by reference comparison with those two fields.
            if (checkBox != cropCheckBox && checkBox != baseCheckBox)
            {
                popupContent.Children.Add(reproduceButton);
            }
            if (checkBox == baseCheckBox)
            {
                popupContent.Children.Add(replaceButton);
            }

            var popupBorder = new Border()
            {
                Width = 224,
                Height = 64,
                Child = popupContent,
                Style = (Style)FindResource("RoundWhiteBorderStyle"),
                BorderBrush = (Brush)FindResource("WindowBrush_White_100"),
                Background = (Brush)FindResource("WindowBrush_Black_100")
            };
            // Height fits the buttons added: one button needs 11+40=51 px, giving a border of 64,
            // and two need 11+40+4+40=95 px, giving 108. Both leave 13 px spare. Only the crop
            // checkbox gets the single-button height.
            if (checkBox != cropCheckBox)
            {
                popupBorder.Height = 108;
            }

            // The popup opens at the mouse pointer. With StaysOpen true, an outside click does not
            // close it, so it closes through one of its buttons or when code sets IsOpen.
            // AllowsTransparency lets the rounded border corners show through.
            var popup = new Popup()
            {
                Child = popupBorder,
                PlacementTarget = checkBox,
                Placement = PlacementMode.Mouse,
                StaysOpen = true,
                AllowsTransparency = true
            };

            // Each button closes the popup before running its callback. A null callback only
            // closes it, thanks to the null-conditional call.
            deleteButton.Click += (s, a) => { popup.IsOpen = false; onDelete?.Invoke(); };
            reproduceButton.Click += (s, a) => { popup.IsOpen = false; onReproduction?.Invoke(); };
            replaceButton.Click += (s, a) => { popup.IsOpen = false; onReplace?.Invoke(); };

            return popup;
        }

        /// <summary>
        /// Handled is set before the checks, so the right-click stops routing even when no menu
        /// opens. A new popup is built on each right-click and kept in DeleteCopyPopup.
        /// </summary>
        private void cropCheckBox_RightClick(object sender, RoutedEventArgs e)
        {
            if (!(sender is CheckBox checkBox)) return;
            e.Handled = true;
            if (checkBox.IsChecked == true && checkBox == cropCheckBox)
            {
                // Delete runs DeleteCropCommand through EditManager.Instance.ExecuteCommand and
                // then calls DeleteCrop. The two empty actions belong to buttons that CreatePopup
                // never adds for the crop checkbox.
                DeleteCopyPopup = CreatePopup(checkBox, () => { if (cropShape != null) { EditManager.Instance.ExecuteCommand(new DeleteCropCommand(cropShape, drawingCanvas, cropCheckBox)); DeleteCrop(); } }, () => { }, () => { });
                DeleteCopyPopup.IsOpen = true;
            }
        }

        private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The new value is stored in zoomSliderValue, and then UpdateZoomContentWrapper is
            // called.
            zoomSliderValue = e.NewValue;
            UpdateZoomContentWrapper();
        }

        /// <summary>
        /// Passed to the dialogs opened here as a callback. It dims the toolbar and main overlays
        /// to 0.3 opacity when true and restores full opacity when false.
        /// </summary>
        private void WindowGrayOut(bool isShown)
        {
            if (isShown)
            {
                ToolbarOverlay.Opacity = 0.3;
                MainOverlay.Opacity = 0.3;
            }
            else
            {
                ToolbarOverlay.Opacity = 1.0;
                MainOverlay.Opacity = 1.0;
            }
        }

        #region ルーラー
        /// <summary>
        /// ルーラーボーダーサイズが変化した際の処理
        /// </summary>
        private void RulerBorder_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Both rulers are rebuilt on any size change.
            DrawHorizontalRulerLines();
            DrawVerticalRulerLines();
        }
        /// <summary>
        /// 横方向のルーラー線開く処理
        /// </summary>
        private void DrawHorizontalRulerLines()
        {
            // Every tick and label is recreated on each redraw, so clearing first keeps old marks
            // from piling up.
            rulerCanvas.Children.Clear();

            var canvasScale = rulerBorder.ActualWidth;

            // Walks whole pixels from 0 to ActualWidth. Ticks are 12 long every 160 px and at the
            // end, 8 long every 80 px, 4 long every 10 px, and absent elsewhere. For a width of
            // 500, 160, 320 and 480 get long labeled ticks and 500 gets "500px". For a width of
            // 505.5 the loop stops at 505, which is more than 0.1 from the end, so no end tick or
            // label is drawn. Position 0 gets a long tick but no label.
            for (int i = 0; i <= canvasScale; i++)
            {
                var lineLength = 0;
                if (i % 160 == 0 || Math.Abs(i - canvasScale) < 0.1)
                {
                    if (i != 0)
                    {
                        HorizontalRulerLabel(i, canvasScale);
                    }
                    lineLength = 12;
                }
                else if (i % 80 == 0)
                {
                    lineLength = 8;
                }
                else if (i % 10 == 0)
                {
                    lineLength = 4;
                }
                if (lineLength != 0)
                {
                    // All ticks run from y = 12 - length down to y = 12, so they share a bottom
                    // edge at 12.
                    var line = new Line
                    {
                        X1 = i,
                        Y1 = 12 - lineLength,
                        X2 = i,
                        Y2 = 12,
                        Stroke = new SolidColorBrush(System.Windows.Media.Color.FromRgb(118, 118, 118)),
                        StrokeThickness = 1
                    };
                    rulerCanvas.Children.Add(line);
                }
            }
        }

        /// <summary>
        /// 横方向のルーラー値を設定する
        /// </summary>
        /// <param name="i">カウンタ</param>
        private void HorizontalRulerLabel(int i, double canvasScale)
        {
            // The label is shifted 10 px left of its tick and 20 px above the ruler line.
            var label = new TextBlock
            {
                Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255)),
                Text = $"{i}",
                RenderTransform = new TranslateTransform(i - 10, -20)
            };

            // Only the label at the ruler's end gets the "px" unit. It is still a single label
            // even when the end falls on a multiple of 160, because both cases share one branch.
            if (Math.Abs(i - canvasScale) < 0.1)
            {
                label.Text += "px";
            }
            rulerCanvas.Children.Add(label);
        }

        /// <summary>
        /// 縦方向のルーラーの線を描く処理
        /// </summary>
        private void DrawVerticalRulerLines()
        {
            // Same tick scheme as the horizontal ruler, but measured along ActualHeight and drawn
            // with x and y swapped.
            rulerCanvasVertical.Children.Clear();
            var canvasScale = rulerBorderVertical.ActualHeight;

            for (int i = 0; i <= canvasScale; i++)
            {
                var lineLength = 0;
                if (i % 160 == 0 || Math.Abs(i - canvasScale) < 0.1)
                {
                    if (i != 0)
                    {
                        VerticalRulerLabel(i, canvasScale);
                    }
                    lineLength = 12;
                }
                else if (i % 80 == 0)
                {
                    lineLength = 8;
                }
                else if (i % 10 == 0)
                {
                    lineLength = 4;
                }

                if (lineLength != 0)
                {
                    // Vertical ticks run from x = 12 - length to x = 12, so they share a right
                    // edge at 12.
                    var line = new Line
                    {
                        X1 = 12 - lineLength,
                        Y1 = i,
                        X2 = 12,
                        Y2 = i,
                        Stroke = new SolidColorBrush(System.Windows.Media.Color.FromRgb(118, 118, 118)),
                        StrokeThickness = 1
                    };
                    rulerCanvasVertical.Children.Add(line);
                }
            }
        }

        /// <summary>
        /// 縦方向のルーラー値を設定する
        /// </summary>
        /// <param name="i">カウンタ</param>
        private void VerticalRulerLabel(int i, double canvasScale)
        {
            // Labels are right-aligned in a 50 px box moved 55 px left, so the text ends 5 px left
            // of x = 0, and each sits 10 px above its tick.
            var label = new TextBlock
            {
                Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255)),
                Text = $"{i}",
                RenderTransform = new TranslateTransform(-55, i - 10),
                TextAlignment = TextAlignment.Right,
                Width = 50
            };

            if (Math.Abs(i - canvasScale) < 0.1)
            {
                label.Text += "px";
            }
            rulerCanvasVertical.Children.Add(label);
        }
        #endregion


        /// <summary>
        /// Marking all four arrow keys as handled in the preview phase keeps them from reaching the
        /// KeyDown handlers of this element and its children.
        /// </summary>
        private void KeySetting_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if(e.Key == Key.Up || e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.Down)
            {
                e.Handled = true;
            }
        }

        private void ScrollControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Up and Down are swallowed here, so Left and Right still reach the control.
            if(e.Key == Key.Up || e.Key == Key.Down)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// ウィンドウダブルタップ時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Runs on every mouse-down on the border, with no check of the click count.
            defaultFocusSetting();
        }

        #region Undo
        private void UndoButton_Click(object sender, RoutedEventArgs e)
        {
            // The Undo button goes through UndoElement.
            UndoElement();
        }

        private void UndoElement()
        {
            // Crop and base are null-checked, and every layer checkbox is then unchecked so that
            // no layer stays selected when the undo changes the items.
            if (cropCheckBox != null) cropCheckBox.IsChecked = false;
            if (baseCheckBox != null) baseCheckBox.IsChecked = false;

            foreach (var checkbox in checkboxStackPanel.Children.OfType<CheckBox>())
            {
                checkbox.IsChecked = false;
            }
            changeMode(Mode.Select);
            // The undo runs only after select mode is entered, so the edit state is settled before
            // EditManager reverts the last command.
            EditManager.Instance.Undo();
        }
        #endregion
    }
}
