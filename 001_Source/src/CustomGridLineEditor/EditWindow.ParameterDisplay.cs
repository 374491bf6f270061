/*
 * Shows the properties of the selected canvas element in the edit window's parameter panel, and
 * handles mouse moves and releases on the drawing canvas. displayParameter picks an overload by
 * the element's runtime type. When isSelected it switches panel sections on or off, then fills the
 * position and size boxes and passes stroke colour, opacity, thickness and dash type to the
 * selector controls. A mouse move resizes the crop shape, redraws the selected EditItem, or
 * extends the item being drawn, and each edit refreshes the panel. EditItems are found through the
 * Tuple<EditItem, BackgroundStatus> tags on the base check box and the layer check boxes. A mouse
 * release commits any pending move command, finishes cropping or selection, or inserts the new
 * item as a layer check box at the top of the list.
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
using CustomGridLineEditor.EditItems;

namespace CustomGridLineEditor
{
    public partial class EditWindow : Window
    {
        /// <summary>
        /// Picks the icon and localized label by exact sequence comparison: an empty array is
        /// solid, {4,2} dash, {1,2} dot and {4,2,1,2} dash-dot. Any other pattern leaves the image
        /// and text as they were for the previous element, but strokeTypeText is still passed to
        /// the selector.
        /// </summary>
        private void strokeTypeDisplaySetting(DoubleCollection strokeTypeValue)
        {
            // Setting currentType
            if (strokeTypeValue.SequenceEqual(new DoubleCollection()))
            {
                strokeTypeImage.Source = new BitmapImage(new Uri("Images/ic_thicknessType_Solid.png", UriKind.Relative));
                strokeTypeText.Text = CommonFunction.GetLocalizeResource("Edit_StrokeType_Solid");

            }
            else if (strokeTypeValue.SequenceEqual(new DoubleCollection { 4, 2 }))
            {
                strokeTypeImage.Source = new BitmapImage(new Uri("Images/ic_thicknessType_Dash.png", UriKind.Relative));
                strokeTypeText.Text = CommonFunction.GetLocalizeResource("Edit_StrokeType_Dash");

            }
            else if (strokeTypeValue.SequenceEqual(new DoubleCollection { 1, 2 }))
            {
                strokeTypeImage.Source = new BitmapImage(new Uri("Images/ic_thicknessType_Dot.png", UriKind.Relative));
                strokeTypeText.Text = CommonFunction.GetLocalizeResource("Edit_StrokeType_Dot");

            }
            else if (strokeTypeValue.SequenceEqual(new DoubleCollection { 4, 2, 1, 2 }))
            {
                strokeTypeImage.Source = new BitmapImage(new Uri("Images/ic_thicknessType_DashDot.png", UriKind.Relative));
                strokeTypeText.Text = CommonFunction.GetLocalizeResource("Edit_StrokeType_DashDot");
            }

            // Setting displayData
            strokeTypeSelector.SetStrokeTypeValue(strokeTypeText);
        }

        /// <summary>
        /// The order of tests matters: Line and Polyline derive from Shape, so they must be matched
        /// before the generic Shape branch. CropRectangle is also tested before Shape so that its
        /// own overload is used. An element of any other type leaves the panel unchanged.
        /// </summary>
        private void displayParameter(UIElement element)
        {
            if (element is Line line)
            {
                displayParameter(line);
            }
            else if (element is CropRectangle rect)
            {
                displayParameter(rect);
            }
            else if (element is Polyline curve)
            {
                displayParameter(curve);
            }
            else if (element is Shape shape)
            {
                displayParameter(shape);
            }
            else if (element is Image image)
            {
                displayParameter(image);
            }
        }

        /// <summary>
        /// A line is described by its two end points rather than x/y/width/height, so the line
        /// position box replaces the position and size boxes. Visibility is only changed while an
        /// item is selected; the values are refreshed either way.
        /// </summary>
        private void displayParameter(Line line)
        {
            if (isSelected)
            {
                // Display related to Line Type
                positionBorder.Visibility = Visibility.Collapsed;
                linePositionBorder.Visibility = Visibility.Visible;
                sizeBorder.Visibility = Visibility.Collapsed;
                aspectKeepButton.Visibility = Visibility.Collapsed;

                LineBorder.Visibility = Visibility.Visible;
                FillSettingPanel.Visibility = Visibility.Collapsed;
            }

            // The int cast truncates toward zero instead of rounding, so X1 = 12.9 shows "12" and
            // -3.7 shows "-3". The size boxes of the other overloads round first.
            startingPositionX.Text = ((int)line.X1).ToString();
            startingPositionY.Text = ((int)line.Y1).ToString();
            endPositionX.Text = ((int)line.X2).ToString();
            endPositionY.Text = ((int)line.Y2).ToString();

            currentTypeName.Text = CommonFunction.GetLocalizeResource("Edit_Layer_Line");

            // Only a SolidColorBrush updates the colour controls; any other brush type leaves the
            // previous colour text. A fully transparent colour (A == 0) shows an empty box.
            // Otherwise the text is RGB hex with alpha dropped, so R=255, G=128, B=0 gives
            // "FF8000".
            if (line.Stroke is SolidColorBrush brush)
            {
                if (brush.Color.A == 0)
                {
                    OutlineColorInput.Text = "";
                }
                else
                {
                    byte r = brush.Color.R;
                    byte g = brush.Color.G;
                    byte b = brush.Color.B;

                    OutlineColorInput.Text = $"{r:X2}{g:X2}{b:X2}";
                }
                SetColorButton(OutlineColorButton, brush);
                OutlinePopupSelector.SetColorPopupItemValue(brush);
            }

            // For lines, opacity comes from the element's Opacity, not the brush's. The value is
            // scaled to a percentage and rounded to zero decimals, so 0.456 becomes 46.
            int strokeOpacity = (int)CommonFunction.Round(line.Opacity * 100, 0);
            strokeOpacityDisplaySetting(strokeOpacity, opacityText, opacitySelector);

            strokeThicknessDisplaySetting(line.StrokeThickness);
            strokeTypeDisplaySetting(line.StrokeDashArray);
        }

        /// <summary>
        /// A crop box shows only position and size. Type name, colours, opacity and the fill panel
        /// are not touched, so they keep whatever the previous element set.
        /// </summary>
        private void displayParameter(CropRectangle cropShape)
        {
            // Display related to CropBox Type
            if (isSelected)
            {
                positionBorder.Visibility = Visibility.Visible;
                linePositionBorder.Visibility = Visibility.Collapsed;
                sizeBorder.Visibility = Visibility.Visible;
                aspectKeepButton.Visibility = Visibility.Visible;

                LineBorder.Visibility = Visibility.Collapsed;
            }

            x.Text = ((int)Canvas.GetLeft(cropShape)).ToString();
            y.Text = ((int)Canvas.GetTop(cropShape)).ToString();
            // Size is read from RectWidth/RectHeight rather than Width/Height, and rounded before
            // the int cast, so 99.6 shows "100".
            w.Text = ((int)CommonFunction.Round(cropShape.RectWidth, 0)).ToString();
            h.Text = ((int)CommonFunction.Round(cropShape.RectHeight, 0)).ToString();
        }

        /// <summary>
        /// Rectangles and ellipses show the full panel, including fill settings. Only Rectangle and
        /// Ellipse set a type name; any other Shape reaching here keeps the previous name.
        /// </summary>
        private void displayParameter(Shape shape)
        {
            // Display related to Shape (Rect, Ellipse) Type
            if (isSelected)
            {
                positionBorder.Visibility = Visibility.Visible;
                linePositionBorder.Visibility = Visibility.Collapsed;
                sizeBorder.Visibility = Visibility.Visible;
                aspectKeepButton.Visibility = Visibility.Visible;

                LineBorder.Visibility = Visibility.Visible;
                FillSettingPanel.Visibility = Visibility.Visible;
            }

            x.Text = ((int)Canvas.GetLeft(shape)).ToString();
            y.Text = ((int)Canvas.GetTop(shape)).ToString();
            w.Text = ((int)CommonFunction.Round(shape.Width, 0)).ToString();
            h.Text = ((int)CommonFunction.Round(shape.Height, 0)).ToString();

            if (shape is Rectangle)
            {
                currentTypeName.Text = CommonFunction.GetLocalizeResource("Edit_Layer_Rectangle");
            }
            else if (shape is Ellipse)
            {
                currentTypeName.Text = CommonFunction.GetLocalizeResource("Edit_Layer_Ellipse");
            }

            // Setting displayData
            // Setting StrokeColor
            if (shape.Stroke is SolidColorBrush stokeBrush)
            {
                if (stokeBrush.Color.A == 0)
                {
                    OutlineColorInput.Text = "";
                }
                else
                {
                    byte r = stokeBrush.Color.R;
                    byte g = stokeBrush.Color.G;
                    byte b = stokeBrush.Color.B;

                    OutlineColorInput.Text = $"{r:X2}{g:X2}{b:X2}";
                }

                SetColorButton(OutlineColorButton, stokeBrush);
                OutlinePopupSelector.SetColorPopupItemValue(stokeBrush);
            }

            // Setting FillColor
            if (shape.Fill == null)
            {
                // A null Fill means "no fill". The button and popup show transparent, while the
                // opacity selector shows savedFillOpacity from the EditItemShape. That value is
                // scaled by 100 and rounded, e.g. 0.3 becomes 30.
                FillColorInput.Text = "";
                SetColorButton(FillColorButton, new SolidColorBrush(Colors.Transparent));
                FillPopupSelector.SetColorPopupItemValue(new SolidColorBrush(Colors.Transparent));

                if (_selectedItem is EditItemShape editItemShape)
                {
                    double fillOpacity = CommonFunction.Round(editItemShape.savedFillOpacity * 100, 0);
                    strokeOpacityDisplaySetting((int)fillOpacity, FillOpacityText, FillOpacitySelector);
                }
            }
            else
            {
                // A non-null fill that is not a SolidColorBrush leaves all fill controls
                // unchanged. For a solid fill, the opacity shown is the brush's own Opacity, not
                // the shape's.
                if (shape.Fill is SolidColorBrush fillBrush)
                {
                    if (fillBrush.Color.A == 0)
                    {
                        FillColorInput.Text = "";
                    }
                    else
                    {
                        byte r = fillBrush.Color.R;
                        byte g = fillBrush.Color.G;
                        byte b = fillBrush.Color.B;

                        FillColorInput.Text = $"{r:X2}{g:X2}{b:X2}";
                    }

                    SetColorButton(FillColorButton, fillBrush);
                    FillPopupSelector.SetColorPopupItemValue(fillBrush);
                    strokeOpacityDisplaySetting((int)CommonFunction.Round(shape.Fill.Opacity * 100, 0), FillOpacityText, FillOpacitySelector);
                }
            }

            // Setting Opacity
            strokeOpacityDisplaySetting((int)CommonFunction.Round(shape.Stroke.Opacity * 100, 0), opacityText, opacitySelector);

            // Setting Thickness
            strokeThicknessDisplaySetting(shape.StrokeThickness);

            // Setting strokeType
            strokeTypeDisplaySetting(shape.StrokeDashArray);
        }

        /// <summary>
        /// Images have no stroke or fill, so the line section and aspect button are hidden. Only
        /// position and size are refreshed; the type name and fill panel are left as they were.
        /// </summary>
        private void displayParameter(Image image)
        {
            // Display related to Image Type
            if (isSelected)
            {
                positionBorder.Visibility = Visibility.Visible;
                linePositionBorder.Visibility = Visibility.Collapsed;
                sizeBorder.Visibility = Visibility.Visible;
                aspectKeepButton.Visibility = Visibility.Collapsed;

                LineBorder.Visibility = Visibility.Collapsed;
            }

            x.Text = ((int)Canvas.GetLeft(image)).ToString();
            y.Text = ((int)Canvas.GetTop(image)).ToString();
            w.Text = ((int)CommonFunction.Round(image.Width, 0)).ToString();
            h.Text = ((int)CommonFunction.Round(image.Height, 0)).ToString();
        }

        /// <summary>
        /// Curves show a bounding box instead of end points. Their colour, opacity, thickness and
        /// dash settings follow the same rules as lines.
        /// </summary>
        private void displayParameter(Polyline curve)
        {
            if (isSelected)
            {
                // Display related to Curve Type
                positionBorder.Visibility = Visibility.Visible;
                linePositionBorder.Visibility = Visibility.Collapsed;
                sizeBorder.Visibility = Visibility.Visible;
                aspectKeepButton.Visibility = Visibility.Visible;

                LineBorder.Visibility = Visibility.Visible;
                FillSettingPanel.Visibility = Visibility.Collapsed;
            }
            
            // The box comes from GetXYWHFromPolyline, and each value is rounded before the int
            // cast, so Left = 10.5 goes through CommonFunction.Round before truncation.
            Rect rect = GetXYWHFromPolyline(curve);

            x.Text = ((int)CommonFunction.Round(rect.Left, 0)).ToString();
            y.Text = ((int)CommonFunction.Round(rect.Top, 0)).ToString();
            w.Text = ((int)CommonFunction.Round(rect.Width, 0)).ToString();
            h.Text = ((int)CommonFunction.Round(rect.Height, 0)).ToString();

            currentTypeName.Text = CommonFunction.GetLocalizeResource("Edit_Layer_Curve");

            // Setting displayData
            if (curve.Stroke is SolidColorBrush brush)
            {
                if (brush.Color.A == 0)
                {
                    OutlineColorInput.Text = "";
                }
                else
                {
                    byte r = brush.Color.R;
                    byte g = brush.Color.G;
                    byte b = brush.Color.B;

                    OutlineColorInput.Text = $"{r:X2}{g:X2}{b:X2}";
                }
                SetColorButton(OutlineColorButton, brush);
                OutlinePopupSelector.SetColorPopupItemValue(brush);
            }
            strokeOpacityDisplaySetting((int)CommonFunction.Round(curve.Opacity * 100, 0), opacityText, opacitySelector);
            strokeThicknessDisplaySetting(curve.StrokeThickness);
            strokeTypeDisplaySetting(curve.StrokeDashArray);
        }

        /// <summary>
        /// Clears every text box and collapses the layout sections. FillSettingPanel,
        /// currentTypeName and the selector controls are not reset here.
        /// </summary>
        private void displayParameterReset()
        {
            x.Text = "";
            y.Text = "";
            startingPositionX.Text = "";
            startingPositionY.Text = "";
            endPositionX.Text = "";
            endPositionY.Text = "";
            w.Text = "";
            h.Text = "";
            OutlineColorInput.Text = "";
            FillColorInput.Text = "";

            positionBorder.Visibility = Visibility.Collapsed;
            linePositionBorder.Visibility = Visibility.Collapsed;
            sizeBorder.Visibility = Visibility.Collapsed;
            aspectKeepButton.Visibility = Visibility.Collapsed;

            LineBorder.Visibility = Visibility.Collapsed;
        }
        
        /// <summary>
        /// While no drag is active, the cursor tracks whatever is under the pointer. During a drag
        /// it keeps the cursor chosen at press time, so a resize cursor does not flicker to Arrow.
        /// </summary>
        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // mouse icon is based on the item which the mouse is over.
            if (!isDragging)
            {
                drawingCanvas.Cursor = getCursorOnMouseEvent(e);
            }
            // Acts only on a drag that began inside the canvas. Equality with the click position
            // stops a press with no movement from being treated as a drag.
            if (!isDragging || !isMouseDownInsideCanvas || canvasClickPosition == e.GetPosition(drawingCanvas))
                return;

            Point newMousePosition = e.GetPosition(drawingCanvas);

            if (isCropMode && cropShape != null)
            {
                // The crop size is the distance from the crop's initial mouse position, capped at
                // 1000 on each axis. Dragging from (100,100) to (1300,50) gives width 1200,
                // clamped to 1000, and height 50.
                double width = Math.Abs(newMousePosition.X - cropShape.InitMousePosition.X);
                double height = Math.Abs(newMousePosition.Y - cropShape.InitMousePosition.Y);
                width = Math.Min(width, 1000);
                height = Math.Min(height, 1000);
                Canvas_MouseMoveCrop(newMousePosition, width, height);
            }
            else if (isSelected)
            {
                // Moving or resizing a selection requires edit mode and an existing selection
                // rectangle; otherwise the move is ignored.
                if (!isEditing || selectRectangle == null)
                {
                    return;
                }

                EditItem? editItem = null;
                // The background item wins when its check box is checked. Otherwise the layer list
                // is searched for the tag whose item is _selectedItem. The loop does not stop at
                // the first hit, but every hit refers to the same item.
                if (baseCheckBox.IsChecked == true && baseCheckBox.Tag is Tuple<EditItem, BackgroundStatus> currentTuple)
                {
                    editItem = currentTuple.Item1;
                }
                else
                {
                    foreach (CheckBox checkBox in checkboxStackPanel.Children.OfType<CheckBox>())
                    {
                        if (checkBox.Tag is Tuple<EditItem, BackgroundStatus> tag && tag.Item1 == _selectedItem)
                        {
                            editItem = tag.Item1;
                        }
                    }
                }

                if (editItem == null)
                {
                    return;
                }

                // Draw updates the item first; the selection frame and the panel are refreshed
                // afterwards so both read the new geometry.
                editItem.Draw(newMousePosition, IsLockAspect());
                SelectRectangleUpdate(editItem);

                displayParameter(editItem.Element);
            }
            else
            {
                // With nothing selected, the move continues drawing the item under construction;
                // with no such item the null-conditional does nothing.
                _currentItem?.DrawNewItem(newMousePosition, IsLockAspect());
            }
        }

        /// <summary>
        /// In edit mode the existing crop box is adjusted via CropShapeUpdate and its surrounding
        /// range is redrawn. Otherwise the pointer defines the first size of a new crop box.
        /// </summary>
        private void Canvas_MouseMoveCrop(Point currentPosition, double width, double height)
        {
            if (cropShape == null)
            {
                return;
            }
            if (isEditing)
            {
                CropShapeUpdate(currentPosition);
                cropShape.DrawRange();

                // Update display parameter on UI
                displayParameter(cropShape.Element);
            }
            else
            {
                cropShape.DrawNewItem(currentPosition, IsLockAspect());
            }
        }

        /// <summary>
        /// Returns Arrow whenever nothing is selected. hitResult is cleared before the test so a
        /// hit from an earlier move cannot be reused. The 6x6 square centred on the pointer gives a
        /// 3-pixel tolerance on each side; MyHitTestResult is the callback that stores a hit in
        /// hitResult.
        /// </summary>
        private Cursor getCursorOnMouseEvent(MouseEventArgs e)
        {
            if (!isSelected)
            {
                return Cursors.Arrow;
            }

            Cursor newCursor = Cursors.Arrow;
            hitResult = null;

            Point mousePosition = e.GetPosition(drawingCanvas);
            RectangleGeometry geometry = new RectangleGeometry(new Rect(mousePosition.X - 3, mousePosition.Y - 3, 6, 6));

            VisualTreeHelper.HitTest(drawingCanvas, null, new HitTestResultCallback(MyHitTestResult), new GeometryHitTestParameters(geometry));

            if (hitResult != null)
            {
                newCursor = VisualHitToMouseCursor(mousePosition, hitResult);
            }

            return newCursor;
        }

        /// <summary>
        /// Shapes go to GetCursorOnShape. An Image is matched by reference to the EditItem that
        /// owns it, checking the background item before the layer list; an image owned by no item
        /// keeps Arrow.
        /// </summary>
        private Cursor VisualHitToMouseCursor(Point mousePosition, Visual visual)
        {
            Cursor cursor = Cursors.Arrow;
            if (visual is Shape shape)
            {
                // Process for Shapes
                cursor = GetCursorOnShape(mousePosition, shape);
            }
            else if (visual is Image image)
            {
                // Process for Images
                if (baseCheckBox.Tag is Tuple<EditItem, BackgroundStatus> currentTuple && currentTuple.Item1.Element == image)
                {
                    return currentTuple.Item1.GetCursor(mousePosition);
                }

                foreach (CheckBox checkBox in checkboxStackPanel.Children.OfType<CheckBox>())
                {
                    if (checkBox.Tag is Tuple<EditItem, BackgroundStatus> tag && tag.Item1.Element == image)
                    {
                        cursor = tag.Item1.GetCursor(mousePosition);
                    }
                }
            }
            return cursor;
        }

        /// <summary>
        /// Hovering over the selection rectangle also changes state: _selectedItem is reassigned to
        /// the background item or to a checked layer. IsChecked != false also accepts an
        /// indeterminate (null) box. When several layers qualify, the last one in the list wins,
        /// and this reassignment is skipped while the crop item is selected.
        /// </summary>
        private Cursor GetCursorOnShape(Point mousePosition, Shape shape)
        {
            Cursor newCursor = Cursors.Arrow;
            if (shape == selectRectangle)
            {
                if (baseCheckBox.Tag is Tuple<EditItem, BackgroundStatus> baseTag && baseCheckBox.IsChecked == true)
                {
                    _selectedItem = baseTag.Item1;
                    return _selectedItem.GetCursor(mousePosition);
                }

                foreach (CheckBox checkBox in checkboxStackPanel.Children.OfType<CheckBox>())
                {
                    if (checkBox.IsChecked != false && checkBox.Tag is Tuple<EditItem, BackgroundStatus> tag && _selectedItem is not EditItemCrop)
                    {
                        _selectedItem = tag.Item1;
                        newCursor = _selectedItem.GetCursor(mousePosition);
                    }
                }
            }

            // The "cropShape != null" check keeps a null CropRect from counting as a match when
            // there is no crop shape. A match here, on the base element, or on a layer element
            // replaces the cursor chosen for the selection rectangle above.
            if (shape == cropShape?.CropRect && cropShape != null)
            {
                newCursor = cropShape.GetCursor(mousePosition);
            }
            else if (baseCheckBox.Tag is Tuple<EditItem, BackgroundStatus> baseTag && baseTag.Item1.Element == shape)
            {
                return baseTag.Item1.GetCursor(mousePosition);
            }
            else
            {
                foreach (CheckBox checkBox in checkboxStackPanel.Children.OfType<CheckBox>())
                {
                    if (checkBox.Tag is Tuple<EditItem, BackgroundStatus> tag && tag.Item1.Element == shape)
                    {
                        newCursor = tag.Item1.GetCursor(mousePosition);
                    }
                }
            }
            return newCursor;
        }

        /// <summary>
        /// Copies the item's SelectRectPosition into the shared selection rectangle. Crop items
        /// leave the selection rectangle unchanged.
        /// </summary>
        public void SelectRectangleUpdate(EditItem editItem)
        {
            if (selectRectangle == null)
            {
                return;
            }
            if (editItem is not EditItemCrop)
            {
                Rect rect = editItem.SelectRectPosition;
                Canvas.SetLeft(selectRectangle, rect.Left);
                Canvas.SetTop(selectRectangle, rect.Top);
                selectRectangle.RectWidth = rect.Width;
                selectRectangle.RectHeight = rect.Height;
            }
        }

        /// <summary>
        /// Either Shift key forces a fixed aspect. GetCurrentAspectKeepState is compared with true,
        /// so a null state counts as unlocked.
        /// </summary>
        private bool IsLockAspect()
        {
            // Shift key is pressed or the aspect keep button is selected
            if (Keyboard.IsKeyDown(Key.RightShift) || Keyboard.IsKeyDown(Key.LeftShift) || GetCurrentAspectKeepState() == true)
            {
                return true;
            }
            return false;
        }

        private void CropShapeUpdate(Point currentPosition)
        {
            if (cropShape == null)
            {
                return;
            }
            cropShape.Draw(currentPosition, IsLockAspect());
        }

        /// <summary>
        /// Only a left-button release that ends a press begun inside the canvas is handled; other
        /// releases leave the drag flags and mouse capture as they are.
        /// </summary>
        private void Canvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left || !isMouseDownInsideCanvas)
            {
                return;
            }

            // mouse icon is based on the item which the mouse is over.
            drawingCanvas.Cursor = getCursorOnMouseEvent(e);

            // The move command goes to EditManager only if the pointer actually moved. It is
            // cleared in every case so a later click cannot reuse it.
            if (isSelected && canvasClickPosition != e.GetPosition(drawingCanvas) && movingCommand != null)
            {
                EditManager.Instance.ExecuteCommand(movingCommand);
            }
            movingCommand = null;

            isMouseDownInsideCanvas = false;
            isDragging = false;
            isDraggingToResize = false;
            Mouse.Capture(null);

            // Finishing a crop marks the crop layer visible, finalizes the box and its path,
            // refreshes the panel, and resets the crop button to its off style and icon. Crop mode
            // then ends, so the next press no longer crops.
            if (isCropMode && cropShape != null)
            {
                cropCheckBox.IsChecked = true;
                cropShape.CanvasMouseUp(IsLockAspect());
                UpdateCropPath(cropShape);

                // Update display parameter on UI
                displayParameter(cropShape.CropRect);

                // Update Visibility icon
                UpdateVisibilityIcon(cropCheckBox, true);
                cropButton.Style = (Style)FindResource("ToolbarNoFrameBlackButtonStyle"); // buttonstyle to Black
                cropButtonImage.Source = new BitmapImage(new Uri("Images/ic_button_crop_off.png", UriKind.Relative));
                isCropMode = false;
            }
            else if (isSelected)
            {
                if (_selectedItem != null)
                {
                    _selectedItem.CanvasMouseUp(false);
                    SelectRectangleUpdate(_selectedItem);
                }
            }
            else
            {
                // A curve that is not valid after release, such as a click without a drag, is
                // removed from the canvas. The latest EditManager command is cancelled so the
                // empty step does not stay in the command history.
                if (_currentItem is EditItemCurve && !_currentItem.IsValid)
                {
                    // click without drag: remove the empty item step.
                    drawingCanvas.Children.Remove(_currentItem.Element);
                    _currentItem = null;
                    EditManager.Instance.CancelLatestCommand();
                    return;
                }

                // A finished new item becomes a layer; if the layer limit blocked it, addCheckBox
                // returns false and nothing gets selected.
                SelectAddCheckBox(addCheckBox());
            }
        }

        /// <summary>
        /// The new layer is always at index 0 because addCheckBox inserts there. A true flag
        /// therefore guarantees Children[0] exists and is the new box.
        /// </summary>
        private void SelectAddCheckBox(bool addCheckBox)
        {
            if (addCheckBox && checkboxStackPanel.Children[0] is CheckBox newCheckBox)
            {
                changeMode(Mode.Select);
                setSelectedUI(newCheckBox);
            }
        }

        /// <summary>
        /// Follows a fixed content layout: the check box's StackPanel, its second child Grid, that
        /// grid's second child Button, the button's Grid content, and its first child Image. If any
        /// step has a different type, the icon is left unchanged.
        /// </summary>
        public void UpdateVisibilityIcon(CheckBox checkBox, bool isVisible)
        {
            if (checkBox.Content is StackPanel group && group.Children[1] is Grid checkBoxContentGrid && checkBoxContentGrid.Children[1] is Button showButton && showButton.Content is Grid contentGrid && contentGrid.Children[0] is Image showImage)
            {
                string source = isVisible ? "Images/ic_item_visibility.png" : "Images/ic_item_visibility_off.png";
                showImage.Source = new BitmapImage(new Uri(source, UriKind.Relative));
            }
        }

        /// <summary>
        /// At the limit, the limit dialog is shown and the drawn element is removed from the canvas
        /// and dropped. If CheckBoxLimit were 10, the eleventh item drawn would be discarded.
        /// </summary>
        private bool addCheckBox()
        {
            if (checkboxStackPanel.Children.Count >= CheckBoxLimit)
            {
                showLimitItemDialog();
                RemoveElement(_currentItem?.Element);
                _currentItem = null;
                return false;
            }

            CheckBox newCheckBox = new CheckBox() { Style = (Style)FindResource("CustomCheckBoxStyle") };
            StackPanel checkBoxPanel = new StackPanel() { Orientation = Orientation.Horizontal };

            Image currentItemImage = new Image() { Width = 24, Height = 24, Margin = new Thickness(16, 0, 0, 0), };

            TextBlock currentItemText = new TextBlock() { Width = 207, Height = 21, Foreground = new SolidColorBrush(Colors.White), FontSize = 16, HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(16, 0, 0, 0) };

            // Must run before _currentItem is cleared below, because SetupCheckBox reads the tag,
            // name and image from _currentItem.
            SetupCheckBox(newCheckBox, currentItemText, currentItemImage);

            _currentItem = null;

            checkBoxPanel.Children.Add(currentItemImage);
            checkBoxPanel.Children.Add(createCheckBoxContent(currentItemText));
            newCheckBox.Content = checkBoxPanel;

            // Inserting at index 0 puts the newest layer at the top of the list, which
            // SelectAddCheckBox relies on.
            checkboxStackPanel.Children.Insert(0, newCheckBox);

            newCheckBox.Checked += CheckBox_Checked;
            newCheckBox.Unchecked += CheckBox_Unchecked;

            newCheckBox.MouseRightButtonDown += NewCheckBox_RightClick;

            LayerSeparatorLine.Visibility = Visibility.Visible;
            return true;
        }

        private void RemoveElement(UIElement? element)
        {
            if (element != null)
            {
                drawingCanvas.Children.Remove(element);
                element = null;
            }
        }

        /// <summary>
        /// Pairs the item with BackgroundStatus.Off in the tag, which the mouse and cursor handlers
        /// use to map a check box back to its EditItem. With no current item, the check box gets no
        /// tag, label or image.
        /// </summary>
        private void SetupCheckBox(CheckBox checkBox, TextBlock textBlock, Image image)
        {
            if (_currentItem != null)
            {
                checkBox.Tag = new Tuple<EditItem, BackgroundStatus>(_currentItem, BackgroundStatus.Off);
                textBlock.Text = _currentItem.LayerName;
                image.Source = _currentItem.LayerImage;
                RenderOptions.SetBitmapScalingMode(image, BitmapScalingMode.HighQuality); // Fix the issue where the image appears blurry when resized from its original size to a smaller size.
            }
        }
    }
}
