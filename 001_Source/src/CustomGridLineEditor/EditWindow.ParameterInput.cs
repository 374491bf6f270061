/*
 * Manages the edit window's layer list and parameter panel. It toggles layer visibility, offers
 * delete and copy from a right-click popup, tracks which layer is selected, and writes typed
 * position, end-point, size, color and opacity values to the selected EditItem. Each parameter
 * text box sets isHandledByTextBox when it gets focus and clears it after its LostFocus handler
 * commits the value. After a change, the selection rectangle, the parameter display and the crop
 * path are refreshed from the item. A number or color code that fails to parse shows a
 * notification dialog, then restores the panel from the selected item.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;
using CustomGridLineEditor.EditItems;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows.Markup;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using System.Text.RegularExpressions;
using static CustomGridLineEditor.CustomWindowBase;
using System.Collections.Generic;
using System.Windows.Interop;
using Color = System.Windows.Media.Color;
using Brushes = System.Windows.Media.Brushes;

namespace CustomGridLineEditor
{
    public partial class EditWindow : Window
    {
        /// <summary>
        /// Toggles visibility of the layer that owns the clicked button. The button's content must
        /// be a Grid whose first child is an Image. If the icon's URI ends with
        /// ic_item_visibility.png, the item is hidden; any other icon makes it visible. The icon is
        /// then swapped to show the new state.
        /// </summary>
        private void additionalButton_Click(object sender, RoutedEventArgs e)
        {
            Button? button = sender as Button;
            EditItem? item = null;
            Grid? grid = button?.Content as Grid;
            if (grid == null) return;
            CheckBox? checkbox = this.FindParent<CheckBox>(button!);
            if (checkbox == null) return;
            // The crop item is the default target while the crop checkbox is visible. A checkbox
            // Tag holding an EditItem tuple replaces it on the next line, so a tagged layer always
            // wins.
            if (cropCheckBox.Visibility == System.Windows.Visibility.Visible) item = cropShape;
            Tuple<EditItem, BackgroundStatus>? tag = checkbox.Tag as Tuple<EditItem, BackgroundStatus>;
            if (tag != null) item = tag.Item1;
            if (item == null)
            {
                return;
            }
            else
            {
                Image? imageInControl = grid?.Children[0] as Image;
                if (imageInControl != null)
                {
                    BitmapImage? bitMapImage = imageInControl.Source as BitmapImage;
                    string? _imagePath = bitMapImage?.UriSource?.ToString();
                    if (_imagePath == null || bitMapImage == null)
                    {
                        return;
                    }
                    else if (_imagePath.EndsWith("ic_item_visibility.png"))
                    {
                        // The command is created with the current bitmap before the icon is
                        // swapped, so the state it records is the one from before the toggle.
                        EditManager.Instance.ExecuteCommand(new VisibleStatusCommand(item.Element, imageInControl, bitMapImage));
                        imageInControl.Source = new BitmapImage(new Uri("Images/ic_item_visibility_off.png", UriKind.Relative));
                        item.Element.Visibility = System.Windows.Visibility.Hidden;
                        if (item == cropShape)
                        {
                            // Hiding the crop layer collapses every Path on the drawing canvas,
                            // not just the crop element itself.
                            drawingCanvas.Children.OfType<System.Windows.Shapes.Path>().ToList().ForEach(p => p.Visibility = Visibility.Collapsed);
                        }
                    }
                    else
                    {
                        EditManager.Instance.ExecuteCommand(new VisibleStatusCommand(item.Element, imageInControl, bitMapImage));
                        imageInControl.Source = new BitmapImage(new Uri("Images/ic_item_visibility.png", UriKind.Relative));
                        item.Element.Visibility = System.Windows.Visibility.Visible;
                        // When the crop layer is shown again, its path is redrawn only if the crop
                        // checkbox is checked. Otherwise the crop rectangle's select mode is
                        // switched off.
                        if (item is EditItemCrop cropItem && cropItem == cropShape)
                        {
                            if (cropCheckBox.IsChecked == true)
                            {
                                SetCropPath(cropItem.CropRect);
                            }
                            else
                            {
                                cropShape.CropRect.SetSelectMode(false);
                            }
                        }
                    }
                }   
            }
        }

        /// <summary>
        /// Walks up the visual tree starting at the child's parent, so the child itself is never
        /// tested. Returns the nearest ancestor of type T, or null once the root is passed.
        /// </summary>
        private T? FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject? parent = VisualTreeHelper.GetParent(child);
            while (parent != null)
            {
                if (parent is T) return (T)parent;
                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;
        }

        /// <summary>
        /// Deletes each layer checkbox whose IsChecked is true or null, since only an explicit
        /// false is skipped. For each one, a delete command is recorded first, then the element is
        /// removed from the canvas and the checkbox from the stack panel.
        /// </summary>
        private void CheckBoxItemDelete()
        {
            for (int i = 0; i < checkboxStackPanel.Children.Count; i++)
            {
                if (checkboxStackPanel.Children[i] is CheckBox _checkBox)
                {
                    if (false != _checkBox.IsChecked)
                    {
                        Tuple<EditItem, BackgroundStatus>? tag = _checkBox.Tag as Tuple<EditItem, BackgroundStatus>;
                        if (tag != null)
                        {
                            EditManager.Instance.ExecuteCommand(new DeleteElementCommand(tag.Item1.Element, drawingCanvas, _checkBox, checkboxStackPanel));
                            _checkBox.IsChecked = false;
                            drawingCanvas.Children.Remove(tag.Item1.Element);
                            checkboxStackPanel.Children.RemoveAt(i);
                            // RemoveAt shifts the later children down by one, so the index is
                            // stepped back to recheck that slot. Example: removing index 2 of 5
                            // moves the old index 3 into slot 2, which the next pass then
                            // examines.
                            i--;
                        }
                    }
                }
            }
            // Once the loop ends, the parameter panel is reset. The layer separator is collapsed
            // only when no layers remain.
            displayParameterReset();
            if (checkboxStackPanel.Children.Count == 0)
            {
                LayerSeparatorLine.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Responds only when the right-clicked checkbox is both checked and the current
        /// selectedLayerCheckBox; every other case returns without handling the event. Marking the
        /// event handled stops further processing of the right-click.
        /// </summary>
        private void NewCheckBox_RightClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is not CheckBox checkBox || checkBox.IsChecked is false || checkBox != selectedLayerCheckBox)
                return;
            e.Handled = true;
            // CreatePopup receives three actions: delete, which also removes the selection
            // rectangle; copy; and an empty third action.
            DeleteCopyPopup = CreatePopup(checkBox, () =>
            {
                CheckBoxItemDelete();
                RemoveSelectRectangle();
            },
            () =>
            {
                // Copying is refused once the layer count reaches CheckBoxLimit. Example: with a
                // limit of 10 and 10 layers, the limit dialog appears and nothing is pasted.
                if (checkboxStackPanel.Children.Count >= CheckBoxLimit)
                {
                    showLimitItemDialog();
                    return;
                }

                if (_selectedItem != null)
                {
                    // The clone is kept in copiedItem. A null clone stops silently. Otherwise it
                    // is pasted, and the new checkbox returned by addCheckBox is selected.
                    copiedItem = _selectedItem.CloneRaw();
                    if (copiedItem == null)
                        return;
                    PasteItem(copiedItem);
                    SelectAddCheckBox(addCheckBox());
                }
            },
            () =>
            {
            }
            );
            DeleteCopyPopup.IsOpen = true;

        }

        /// <summary>
        /// Makes this checkbox the only checked layer. It unchecks the crop checkbox and any
        /// previously checked layer, then switches to Select mode. A crop item or a missing tag
        /// leaves nothing selected, because _selectedItem is cleared before the tag is examined.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (sender is not CheckBox checkBox) { return; }
            cropCheckBox.IsChecked = false;

            if (currentlyChecked != null && currentlyChecked != checkBox)
            {
                currentlyChecked.IsChecked = false;
            }
            changeMode(Mode.Select);
            currentlyChecked = checkBox;
            checkBox.IsChecked = true;
            IsCropCloseButtonClick = false;
            _selectedItem = null;
            Tuple<EditItem, BackgroundStatus>? tag = checkBox.Tag as Tuple<EditItem, BackgroundStatus>;
            if (tag != null && tag.Item1 is not EditItemCrop)
            {
                _selectedItem = tag.Item1;
                displayParameter(_selectedItem.Element);
                selectedLayerCheckBox = checkBox;
                // CreateSelectedRectangle returns at once if a selection rectangle already exists,
                // so an older one is kept rather than replaced.
                CreateSelectedRectangle(_selectedItem);
                UpdateAspectKeepButtonDisplay(_selectedItem.IsKeepAspect);
            }
        }
        /// <summary>
        /// Clears the selection rectangle, the selected item and the parameter panel together, so
        /// none of them refers to a deselected layer.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            RemoveSelectRectangle();
            _selectedItem = null;
            displayParameterReset();
        }
        /// <summary>
        /// Creates at most one selection rectangle and sizes it to the item's SelectRectPosition.
        /// For a crop item the field is assigned, but nothing is added to the canvas.
        /// </summary>
        private void CreateSelectedRectangle(EditItem editItem)
        {
            if (selectRectangle != null) return;
            selectRectangle = new SelectRectangle();
            if (editItem is not EditItemCrop)
            {
                Rect rect = editItem.SelectRectPosition;
                Canvas.SetLeft(selectRectangle, rect.Left);
                Canvas.SetTop(selectRectangle, rect.Top);
                selectRectangle.RectWidth = rect.Width;
                selectRectangle.RectHeight = rect.Height;
                if (!drawingCanvas.Children.Contains(selectRectangle))
                    drawingCanvas.Children.Add(selectRectangle);
            }
        }
        /// <summary>
        /// Restores the selection UI from a checkbox's tag. A crop item checks the crop checkbox
        /// and sets isCropMode. Any other item checks its own layer and becomes _selectedItem. In
        /// both cases the panel shows the element's values.
        /// </summary>
        private void setSelectedUI(System.Windows.Controls.CheckBox item)
        {
            Tuple<EditItem, BackgroundStatus>? tag = item.Tag as Tuple<EditItem, BackgroundStatus>;
            if (tag == null) return;
            EditItem editItem = tag.Item1;
            if (editItem is EditItemCrop)
            {
                cropCheckBox.IsChecked = true;
                isCropMode = true;
            }
            else
            {
                item.IsChecked = true;
                _selectedItem = editItem;
            }
            displayParameter(editItem.Element);
        }
        /// <summary>
        /// Moves keyboard focus to the canvas. The Enter-key handlers use this so the text box
        /// loses focus and its LostFocus handler commits the typed value.
        /// </summary>
        private void defaultFocusSetting()
        {
            drawingCanvas.Focusable = true;
            drawingCanvas.Focus();
        }
        /// <summary>
        /// Overwrites the panel with the selected item's stored values; this is how rejected text
        /// is replaced after an error dialog.
        /// </summary>
        private void previousParamSetting()
        {
            if (_selectedItem != null)
            {
                displayParameter(_selectedItem.Element);
            }
        }
        private void x_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                defaultFocusSetting();
            }
        }
        private void x_LostFocus(object sender, RoutedEventArgs e)
        {
            ProcessInputX();
            isHandledByTextBox = false;
        }
        /// <summary>
        /// The flag stays true while a parameter text box has focus and is cleared by that box's
        /// LostFocus handler.
        /// </summary>
        private void x_GotFocus(object sender, RoutedEventArgs e)
        {
            isHandledByTextBox = true;
        }
        /// <summary>
        /// Line items read their start X from startingPositionX instead of the x box. int.TryParse
        /// rejects empty text and decimals such as "12.5", which leads to the error dialog and a
        /// restored panel.
        /// </summary>
        private void ProcessInputX()
        {
            if (_selectedItem == null) return;
            string inputText = x.Text;
            if (_selectedItem is EditItemLine)
            {
                inputText = startingPositionX.Text;
            }
            if (!int.TryParse(inputText, out int xValue))
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string message = CommonFunction.GetLocalizeResource("Edit_Error_InvalidNumber");
                new SimpleNotifyWindow(this, title, message, WindowGrayOut).ShowDialog();
                previousParamSetting();
                return;
            }
            // The item applies the value first. The rectangle, panel and crop path are then
            // rebuilt from the item, so they show what the item actually stored.
            _selectedItem.ProcessInputX(xValue);
            SelectRectangleUpdate(_selectedItem);
            displayParameter(_selectedItem.Element);
            UpdateCropPath(_selectedItem);
        }

        private void endPositionX_LostFocus(object sender, RoutedEventArgs e)
        {
            ProcessInputEndPositionX();
            isHandledByTextBox = false;
        }
        private void endPositionX_GotFocus(object sender, RoutedEventArgs e)
        {
            isHandledByTextBox = true;
        }
        /// <summary>
        /// Parsing happens before the type check, so invalid text shows the error even when the
        /// selection is not a line. A valid value is applied only to an EditItemLine, and no
        /// crop-path refresh follows.
        /// </summary>
        private void ProcessInputEndPositionX()
        {
            if (!int.TryParse(endPositionX.Text, out int xValue))
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string message = CommonFunction.GetLocalizeResource("Edit_Error_InvalidNumber");
                new SimpleNotifyWindow(this, title, message, WindowGrayOut).ShowDialog();
                previousParamSetting();
                return;
            }
            EditItemLine? lineShape = _selectedItem as EditItemLine;
            if (lineShape != null)
            {
                lineShape.ProcessInputEndPositionX(xValue);
                SelectRectangleUpdate(lineShape);
                displayParameter(lineShape.Element);
            }
        }

        private void y_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                defaultFocusSetting();
            }
        }

        private void y_LostFocus(object sender, RoutedEventArgs e)
        {
            ProcessInputY();
            isHandledByTextBox = false;
        }
        private void y_GotFocus(object sender, RoutedEventArgs e)
        {
            isHandledByTextBox = true;
        }
        /// <summary>
        /// Same flow as ProcessInputX for the Y coordinate; line items read startingPositionY
        /// instead of the y box.
        /// </summary>
        private void ProcessInputY()
        {
            if (_selectedItem == null) return;
            string inputText = y.Text;
            if (_selectedItem is EditItemLine)
            {
                inputText = startingPositionY.Text;
            }
            if (!int.TryParse(inputText, out int yValue))
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string message = CommonFunction.GetLocalizeResource("Edit_Error_InvalidNumber");
                new SimpleNotifyWindow(this, title, message, WindowGrayOut).ShowDialog();
                previousParamSetting();
                return;
            }
            _selectedItem.ProcessInputY(yValue);
            SelectRectangleUpdate(_selectedItem);
            displayParameter(_selectedItem.Element);
            UpdateCropPath(_selectedItem);
        }
        private void endPositionY_LostFocus(object sender, RoutedEventArgs e)
        {
            ProcessInputEndPositionY();
            isHandledByTextBox = false;
        }
        private void endPositionY_GotFocus(object sender, RoutedEventArgs e)
        {
            isHandledByTextBox = true;
        }
        /// <summary>
        /// Same flow as ProcessInputEndPositionX for the end point's Y; a valid value reaches only
        /// an EditItemLine.
        /// </summary>
        private void ProcessInputEndPositionY()
        {
            if (!int.TryParse(endPositionY.Text, out int yValue))
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string message = CommonFunction.GetLocalizeResource("Edit_Error_InvalidNumber");
                new SimpleNotifyWindow(this, title, message, WindowGrayOut).ShowDialog();
                previousParamSetting();
                return;
            }
            EditItemLine? lineShape = _selectedItem as EditItemLine;
            if (lineShape != null)
            {
                lineShape.ProcessInputEndPositionY(yValue);
                SelectRectangleUpdate(lineShape);
                displayParameter(lineShape.Element);
            }
        }

        private void w_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                defaultFocusSetting();
            }
        }
        private void w_LostFocus(object sender, RoutedEventArgs e)
        {
            ProcessInputW();
            isHandledByTextBox = false;
        }
        /// <summary>
        /// The image-width box shares SetItemW with the w box but passes itself as the source. The
        /// sender must be a TextBox for the cast to succeed.
        /// </summary>
        private void imageWidth_LostFocus(object sender, RoutedEventArgs e)
        {
            if (_selectedItem != null) SetItemW(_selectedItem, (TextBox)sender);
            isHandledByTextBox = false;
        }
        private void w_GotFocus(object sender, RoutedEventArgs e)
        {
            isHandledByTextBox = true;
        }
        private void ProcessInputW()
        {
            if (_selectedItem == null) return;
            SetItemW(_selectedItem, w);
        }

        /// <summary>
        /// Parses the width from the given box and passes it to the item along with the current
        /// aspect-keep state. The selection rectangle, panel and crop path are then refreshed from
        /// the item.
        /// </summary>
        private void SetItemW(EditItem editItem, TextBox textBox)
        {
            if (!int.TryParse(textBox.Text, out int wValue))
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string message = CommonFunction.GetLocalizeResource("Edit_Error_InvalidNumber");
                new SimpleNotifyWindow(this, title, message, WindowGrayOut).ShowDialog();
                previousParamSetting();
                return;
            }
            editItem.ProcessInputW(wValue, GetCurrentAspectKeepState());
            SelectRectangleUpdate(editItem);
            displayParameter(editItem.Element);
            UpdateCropPath(editItem);
        }

        private void h_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                defaultFocusSetting();
            }
        }
        private void h_LostFocus(object sender, RoutedEventArgs e)
        {
            ProcessInputH();
            isHandledByTextBox = false;
        }
        /// <summary>
        /// The image-height box reuses SetItemH with its own text, in the same way as the
        /// image-width handler.
        /// </summary>
        private void imageHeight_LostFocus(object sender, RoutedEventArgs e)
        {
            if (_selectedItem != null) SetItemH(_selectedItem, (TextBox)sender);
            isHandledByTextBox = false;
        }
        private void h_GotFocus(object sender, RoutedEventArgs e)
        {
            isHandledByTextBox = true;
        }
        private void ProcessInputH()
        {
            if (_selectedItem == null) return;
            SetItemH(_selectedItem, h);
        }

        /// <summary>
        /// Height counterpart of SetItemW. It uses the same aspect-keep state and the same refresh
        /// order.
        /// </summary>
        private void SetItemH(EditItem editItem, TextBox textBox)
        {
            if (!int.TryParse(textBox.Text, out int hValue))
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string message = CommonFunction.GetLocalizeResource("Edit_Error_InvalidNumber");
                new SimpleNotifyWindow(this, title, message, WindowGrayOut).ShowDialog();
                previousParamSetting();
                return;
            }
            editItem.ProcessInputH(hValue, GetCurrentAspectKeepState());
            SelectRectangleUpdate(editItem);
            displayParameter(editItem.Element);
            UpdateCropPath(editItem);
        }

        private void OutlineColorInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                defaultFocusSetting();
            }
        }
        private void OutlineColorInput_LostFocus(object sender, RoutedEventArgs e)
        {
            ProcessColorInput(OutlineColorInput);
            isHandledByTextBox = false;
        }
        private void OutlineColorInput_GotFocus(object sender, RoutedEventArgs e)
        {
            isHandledByTextBox = true;
        }
        private void FillColorInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                defaultFocusSetting();
            }
        }
        private void FillColorInput_LostFocus(object sender, RoutedEventArgs e)
        {
            ProcessColorInput(FillColorInput);
            isHandledByTextBox = false;
        }
        private void FillColorInput_GotFocus(object sender, RoutedEventArgs e)
        {
            isHandledByTextBox = true;
        }
        /// <summary>
        /// Applies typed hex text to the outline or the fill. Any box other than OutlineColorInput
        /// is treated as the fill box. Empty or whitespace text applies a transparent brush and
        /// shows the no-color icon. Otherwise the opacity comes from the matching percent box, for
        /// example "50" gives 0.5; if that box does not parse, 1.0 is used.
        /// </summary>
        private void ProcessColorInput(TextBox textBox)
        {
            if (_selectedItem == null) return;
            System.Windows.Controls.Button? button;
            ColorPopupSelector popupSelector;
            if (textBox == OutlineColorInput)
            {
                button = OutlineColorButton;
                popupSelector = OutlinePopupSelector;
            }
            else
            {
                button = FillColorButton;
                popupSelector = FillPopupSelector;
            }

            string colorCode = textBox.Text.Trim();
            if (string.IsNullOrEmpty(colorCode))
            {
                SolidColorBrush emptyBrush;
                if (textBox == OutlineColorInput)
                {
                    emptyBrush = SetTransparentColor(true);
                }
                else
                {
                    emptyBrush = SetTransparentColor(false);
                }
                SetColorButton(button, emptyBrush);
                popupSelector.SetColorPopupItemValue(emptyBrush);
                return;
            }
            // Exactly six hex digits with no '#' are accepted. "ff8000" passes, while "#FF8000" or
            // "F80" fails. A failed match throws so it shares the converter's FormatException
            // path.
            bool isValidHex = Regex.IsMatch(colorCode, @"^[0-9a-fA-F]{6}$");
            try
            {
                if (!isValidHex)
                {
                    throw new FormatException();
                }
                // The '#' prefix is added here because the typed code is stored without it.
                Color color = (Color)ColorConverter.ConvertFromString("#" + colorCode)!;
                double opacity = 1.0;
                if (textBox == FillColorInput && double.TryParse(FillOpacityText.Text, out double fillOpacity))
                {
                    opacity = fillOpacity / 100.0;
                }
                else if (textBox == OutlineColorInput && double.TryParse(opacityText.Text, out double strokeOpacity))
                {
                    opacity = strokeOpacity / 100.0;
                }
                SolidColorBrush brush = new SolidColorBrush(color) { Opacity = opacity };

                SetColorButton(button, brush);
                popupSelector.SetColorPopupItemValue(brush);
                // Only an EditItemShape receives a fill color. For any other item type, even the
                // fill box sets the stroke color.
                if (_selectedItem is EditItemShape selectedItem && textBox == FillColorInput)
                {
                    selectedItem.SetFillColor(brush);
                }
                else
                {
                    _selectedItem.SetStrokeColor(brush);
                }
                // The accepted code is shown in upper case, so "ff8000" becomes "FF8000".
                textBox.Text = colorCode.ToUpper();
            }
            catch (FormatException)
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string message = CommonFunction.GetLocalizeResource("Edit_Error_InvalidFormat");
                new SimpleNotifyWindow(this, title, message, WindowGrayOut).ShowDialog();
                previousParamSetting();
            }
        }

        /// <summary>
        /// A brush with alpha 0 shows the no-color icon and disables the related controls. Any
        /// other color is painted at full opacity, since opacity is shown by separate controls.
        /// Black gets a gray (118,118,118) border, and other colors get a transparent one. Outline
        /// controls are enabled for the outline button and fill controls for any other button.
        /// </summary>
        private void SetColorButton(System.Windows.Controls.Button button, SolidColorBrush brush)
        {
            if(brush.Color.A == 0)
            {
                button.Background = null;
                button.Content = new Image
                {
                    Source = new BitmapImage(new Uri(@"pack://application:,,,/Images/ic_colorPalette_NoColor.png")),
                    Width = button.Width,
                    Height = button.Height,
                    Stretch = Stretch.Fill
                };
                DisableItemParameterControls(button);
            }
            else
            {
                SolidColorBrush originalBrush = new SolidColorBrush(brush.Color) { Opacity = 1.0 };
                button.Background = originalBrush;
                button.Content = null;
                if(brush.Color == Colors.Black)
                {
                    button.BorderBrush = new SolidColorBrush(Color.FromRgb(118, 118, 118));
                }
                else
                {
                    button.BorderBrush = Brushes.Transparent;
                }
                if(button == OutlineColorButton)
                {
                    EnableItemParameterControls(true);
                }
                else
                {
                    EnableItemParameterControls(false);
                }
            }
        }

        /// <summary>
        /// A null color clears the hex box, shows the no-color icon, applies a transparent stroke
        /// and disables the outline controls. A non-null color always updates the button. The
        /// stroke takes its opacity from opacityText only when the selected item is an
        /// EditItemShape; otherwise it uses 1.0.
        /// </summary>
        private void SetOutlineColor(SolidColorBrush? color)
        {
            if (color == null)
            {
                OutlineColorButton.Background = null;
                OutlineColorInput.Text = "";
                OutlineColorButton.Content = new Image
                {
                    Source = new BitmapImage(new Uri(@"Images/ic_colorPalette_NoColor.png", UriKind.Relative)),
                    Width = OutlineColorButton.Width,
                    Height = OutlineColorButton.Height,
                    Stretch = Stretch.Fill
                };
                SetTransparentColor(true);
                DisableItemParameterControls(OutlineColorButton);
            }
            else
            {
                double opacity = 1.0;
                if (_selectedItem is EditItemShape editItemShape)
                {
                    if (double.TryParse(opacityText.Text, out double strokeOpacity))
                    {
                        opacity = strokeOpacity / 100.0;
                    }
                }
                SolidColorBrush newBrush = new SolidColorBrush(color.Color) { Opacity = opacity };

                SetColorButton(OutlineColorButton, color);
                // With no selected layer or item, or with an image or crop item selected, only the
                // button changes; the item and the hex box are left as they are.
                if (selectedLayerCheckBox == null || _selectedItem == null)
                {
                    return;
                }
                if (_selectedItem is EditItemImage || _selectedItem is EditItemCrop)
                {
                    return;
                }
                _selectedItem.SetStrokeColor(newBrush);
                byte r = color.Color.R, g = color.Color.G, b = color.Color.B;
                // The hex box is written as RRGGBB without '#'. Example: R=255, G=128, B=0 gives
                // "FF8000".
                OutlineColorInput.Text = $"{r:X2}{g:X2}{b:X2}";
                EnableItemParameterControls(true);
                displayParameter(_selectedItem.Element);
            }
        }
        /// <summary>
        /// Fill counterpart of SetOutlineColor. Opacity comes from FillOpacityText, and the color
        /// reaches the item only when it is an EditItemShape.
        /// </summary>
        private void SetFillColor(SolidColorBrush? color)
        {
            if (color == null)
            {
                FillColorButton.Background = null;
                FillColorInput.Text = "";
                FillColorButton.Content = new Image
                {
                    Source = new BitmapImage(new Uri(@"Images/ic_colorPalette_NoColor.png", UriKind.Relative)),
                    Width = FillColorButton.Width,
                    Height = FillColorButton.Height,
                    Stretch = Stretch.Fill,
                };
                SetTransparentColor(false);
                DisableItemParameterControls(FillColorButton);
            }
            else
            {
                double opacity = 1.0;
                if (_selectedItem is EditItemShape editItemShape)
                {
                    if (double.TryParse(FillOpacityText.Text, out double fillOpacity))
                    {
                        opacity = fillOpacity / 100.0;
                    }
                }
                SolidColorBrush newBrush = new SolidColorBrush(color.Color) { Opacity = opacity };

                SetColorButton(FillColorButton, color);
                if (selectedLayerCheckBox == null || _selectedItem == null)
                {
                    return;
                }
                if (_selectedItem is EditItemImage || _selectedItem is EditItemCrop)
                {
                    return;
                }
                if(_selectedItem is EditItemShape editItem)
                {
                    editItem.SetFillColor(newBrush);
                }
                byte r = color.Color.R, g = color.Color.G, b = color.Color.B;
                FillColorInput.Text = $"{r:X2}{g:X2}{b:X2}";
                EnableItemParameterControls(false);
                displayParameter(_selectedItem.Element);
            }
        }

        /// <summary>
        /// Converts the percent value to a fraction for the item, so 40 becomes 0.4. The display
        /// controls keep the percent value.
        /// </summary>
        private void SetOutlineOpacity(double opacity)
        {
            if (_selectedItem == null)
            {
                return;
            }
            _selectedItem.SetStrokeOpacity(opacity/100.0);
            strokeOpacityDisplaySetting(opacity,opacityText,opacitySelector);
        }

        /// <summary>
        /// Only shapes have a fill opacity; for any other item nothing changes. The shared display
        /// helper is passed the fill text box and fill selector.
        /// </summary>
        private void SetFillOpacity(double opacity)
        {
            if(_selectedItem is EditItemShape editItemShape)
            {
                editItemShape.SetFillOpacity(opacity / 100.0);
                strokeOpacityDisplaySetting(opacity,FillOpacityText,FillOpacitySelector);
            }
        }

        /// <summary>
        /// Builds a Transparent brush whose opacity comes from the percent box for the chosen side.
        /// It applies the brush as the fill when the item is a shape and the fill side is chosen,
        /// and as the stroke in every other case.
        /// </summary>
        private SolidColorBrush SetTransparentColor(bool isOutline)
        {
            double opacity = 1.0;
            if (isOutline && double.TryParse(opacityText.Text, out double strokeOpacity)){
                opacity = strokeOpacity / 100.0;
            }
            else
            {
                if (double.TryParse(FillOpacityText.Text, out double fillOpacity))
                {
                    opacity = fillOpacity / 100.0;
                }
            }
            // Colors.Transparent has alpha 0, so SetColorButton shows the no-color icon for the
            // returned brush.
            SolidColorBrush? transparentBrush = new SolidColorBrush(Colors.Transparent) { Opacity = opacity };

            if (_selectedItem != null)
            {
                if(_selectedItem is EditItemShape editItem && !isOutline)
                {
                    editItem.SetFillColor(transparentBrush);
                }
                else
                {
                    _selectedItem.SetStrokeColor(transparentBrush);
                }
            }
            return transparentBrush;

        }
    }

}
