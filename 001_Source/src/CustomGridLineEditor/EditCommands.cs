/*
 * Undo entries for the editor canvas: each class implements ICommand, saves what it needs in its
 * constructor and puts it back in Undo(EditWindow). Only InputImageCommand and DrawAllShapeCommand
 * act in Do, by inserting their element. Every other Do is empty, so those commands must be built
 * before the change they record, because the constructor is the snapshot. Most Undo methods first
 * check the canvas and return false when the element is not in the expected state. They then
 * restore values and call editWindow.UpdateItemCheckBox so the item list matches the canvas.
 */
using CustomGridLineEditor.EditItems;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using TextBox = System.Windows.Controls.TextBox;

namespace CustomGridLineEditor
{
    /// <summary>
    /// Records adding an image at a chosen slot in a canvas's children: Do inserts it and Undo
    /// takes it out again together with its item check box.
    /// </summary>
    public class InputImageCommand : ICommand
    {
        private System.Windows.Controls.Canvas _canvas;
        private int _index;

        public Image _image { get; private set; }

        public InputImageCommand(System.Windows.Controls.Canvas canvas, Image image, int? index = null)
        {
            _canvas = canvas;
            _image = image;
            // With no index given, the slot is the child count at construction time, which is the
            // end of the children list.
            _index = index ?? _canvas.Children.Count;
        }

        public void Do()
        {
            // An image that is already a child is left alone, so a repeated Do cannot insert it a
            // second time; WPF also rejects adding an element that already has a parent.
            if (_canvas.Children.Contains(_image))
            {
                return;
            }

            // Clamps the slot when the canvas has lost children since construction. For example,
            // index 5 with 3 children becomes 3, an append, instead of an out-of-range insert.
            if (_index > _canvas.Children.Count)
            {
                _index = _canvas.Children.Count;
            }

            _canvas.Children.Insert(_index, _image);
        }
        public bool Undo(EditWindow editWindow)
        {
            // Returns false and changes nothing once the image is no longer on the window's
            // drawingCanvas, for example after it was deleted.
            if (!editWindow.drawingCanvas.Children.Contains(_image))
            {
                return false;
            }

            _canvas.Children.Remove(_image);
            // The image's entry in the item list is removed as well, keeping the list and the
            // canvas in step.
            editWindow.DeleteRemovedItemCheckBox(_image);
            return true;
        }
    }
    public class EditImageCommand : ICommand
    {
        public Image _editImage { get; private set; }

        private double _oldLeft;
        private double _oldTop;
        private double _oldWidth;
        private double _oldHeight;

        /// <summary>
        /// Snapshots position and size at construction. Canvas.GetLeft/GetTop give NaN for an unset
        /// attached property and Width/Height are NaN when sized automatically; Undo restores those
        /// values exactly as captured.
        /// </summary>
        public EditImageCommand(Image image)
        {
            _editImage = image;
            _oldLeft = Canvas.GetLeft(image);
            _oldTop = Canvas.GetTop(image);
            _oldWidth = image.Width;
            _oldHeight = image.Height;
        }

        public void Do()
        {

        }

        public bool Undo(EditWindow editWindow)
        {
            if (!editWindow.drawingCanvas.Children.Contains(_editImage))
            {
                return false;
            }

            _editImage.Width = this._oldWidth;
            _editImage.Height = this._oldHeight;
            Canvas.SetLeft(_editImage, this._oldLeft);
            Canvas.SetTop(_editImage, this._oldTop);
            // Forces a layout pass so the restored size and position are applied before the item
            // list is refreshed.
            _editImage.UpdateLayout();
            editWindow.UpdateItemCheckBox(_editImage);
            return true;
        }
    }
    /// <summary>
    /// Uses the same insert-at-slot logic as InputImageCommand but accepts any FrameworkElement. Do
    /// skips an element already on the canvas and clamps the slot to the current child count.
    /// </summary>
    public class DrawAllShapeCommand : ICommand
    {
        private Canvas _canvas;
        private int _index;

        public FrameworkElement _shape { get; private set; }

        public DrawAllShapeCommand(Canvas canvas, FrameworkElement shape, int? index = null)
        {
            _canvas = canvas;
            _shape = shape;
            _index = index ?? _canvas.Children.Count;
        }

        public void Do()
        {
            if (_canvas.Children.Contains(_shape))
            {
                return;
            }

            if (_index > _canvas.Children.Count)
            {
                _index = _canvas.Children.Count;
            }

            _canvas.Children.Insert(_index, _shape);
        }
        public bool Undo(EditWindow editWindow)
        {
            if (!editWindow.drawingCanvas.Children.Contains(_shape))
            {
                return false;
            }

            _canvas.Children.Remove(_shape);
            editWindow.DeleteRemovedItemCheckBox(_shape);
            return true;
        }
    }
    public class EditCropCommand : ICommand
    {
        public CropRectangle _editCrop { get; private set; }

        private double _oldLeft;
        private double _oldTop;

        private double _oldWidth;
        private double _oldHeight;

        public EditCropCommand(CropRectangle shape)
        {
            _editCrop = shape;
            _oldLeft = Canvas.GetLeft(shape);
            _oldTop = Canvas.GetTop(shape);
            // A crop rectangle is sized through RectWidth/RectHeight rather than Width/Height, so
            // those are the values saved and restored.
            _oldWidth = shape.RectWidth;
            _oldHeight = shape.RectHeight;
        }

        public void Do()
        {

        }

        public bool Undo(EditWindow editWindow)
        {
            if (!editWindow.drawingCanvas.Children.Contains(_editCrop))
            {
                return false;
            }

            _editCrop.RectWidth = this._oldWidth;
            _editCrop.RectHeight = this._oldHeight;
            Canvas.SetLeft(_editCrop, this._oldLeft);
            Canvas.SetTop(_editCrop, this._oldTop);
            _editCrop.UpdateLayout();
            editWindow.UpdateItemCheckBox(_editCrop);
            return true;
        }
    }
    public class EditShapeCommand : ICommand
    {
        public CustomGridLineEditor.EditItems.EditItemShape _editItemShape { get; private set; }
        /// <summary>
        /// Casts the wrapped item's Element on every access; the command expects that element to be
        /// a Shape.
        /// </summary>
        public Shape _editShape => (Shape)_editItemShape.Element;

        // 원래 값들을 저장할 변수
        private double _oldLeft;
        private double _oldTop;
        private double _oldWidth;
        private double _oldHeight;
        private Brush _oldStroke;
        private Brush _oldFill;
        private double _oldStrokeOpacity;
        private double _oldFillOpacity;
        private double _oldSavedFillOpacity;
        private double _oldThickness;
        private DoubleCollection _oldStrokeDashArray;

        public EditShapeCommand(EditItems.EditItemShape editItemShape)
        {
            _editItemShape = editItemShape;

            // 생성자에서 원래 값 저장
            var editShape = _editShape;
            _oldLeft = Canvas.GetLeft(editShape);
            _oldTop = Canvas.GetTop(editShape);
            _oldWidth = editShape.Width;
            _oldHeight = editShape.Height;
            _oldStroke = editShape.Stroke;
            _oldFill = editShape.Fill;
            // Stroke must be non-null here. Its opacity is copied as a value because _oldStroke
            // only keeps a reference to the same brush, which a later edit could change in place.
            _oldStrokeOpacity = editShape.Stroke.Opacity;
            // A missing Fill is recorded as opacity 1.0. Undo writes the fill opacity only when
            // the restored Fill is non-null.
            _oldFillOpacity = (editShape.Fill != null) ? editShape.Fill.Opacity : 1.0;
            _oldThickness = editShape.StrokeThickness;
            _oldStrokeDashArray = editShape.StrokeDashArray;
            // The item's saved fill opacity is part of the snapshot too, so it comes back together
            // with the brush values.
            _oldSavedFillOpacity = editItemShape.savedFillOpacity;
        }

        public void Do()
        {

        }

        public bool Undo(EditWindow editWindow)
        {
            if (!editWindow.drawingCanvas.Children.Contains(_editShape))
            {
                return false;
            }

            // Undo 시 원래 값으로 복원
            _editShape.Width = this._oldWidth;
            _editShape.Height = this._oldHeight;
            Canvas.SetLeft(_editShape, this._oldLeft);
            Canvas.SetTop(_editShape, this._oldTop);
            // Stroke is put back before its opacity is written, so the opacity lands on the
            // restored brush and not on a brush assigned since.
            _editShape.Stroke = this._oldStroke;
            _editShape.Fill = this._oldFill;
            _editShape.Stroke.Opacity = this._oldStrokeOpacity;
            if (_editShape.Fill != null)
            {
                _editShape.Fill.Opacity = this._oldFillOpacity;
            }
            _editShape.StrokeThickness = this._oldThickness;
            _editShape.StrokeDashArray = this._oldStrokeDashArray;
            _editItemShape.savedFillOpacity = this._oldSavedFillOpacity;
            // 화면에 변경 사항 표시
            _editShape.UpdateLayout();
            editWindow.UpdateItemCheckBox(_editShape);
            return true;
        }
    }
    public class EditPolyLineCommand : ICommand
    {
        public Polyline _editPolyline { get; private set; }

        // 원래 값들을 저장할 변수
        private PointCollection _oldPoints;
        private Brush _oldStroke;
        private double _oldOpacity;
        private double _oldThickness;
        private DoubleCollection _oldStrokeDashArray;

        /// <summary>
        /// The points are copied into a new collection, because keeping the live collection would
        /// let later point edits change the snapshot too. Stroke and dash array are kept by
        /// reference.
        /// </summary>
        public EditPolyLineCommand(Polyline polyline)
        {
            _editPolyline = polyline;

            // 생성자에서 원래 값 저장
            _oldPoints = new PointCollection(polyline.Points);
            _oldStroke = polyline.Stroke;
            // This is the element's Opacity, not the brush's as in EditShapeCommand.
            _oldOpacity = polyline.Opacity;
            _oldThickness = polyline.StrokeThickness;
            _oldStrokeDashArray = polyline.StrokeDashArray;
        }

        public void Do()
        {

        }

        /// <summary>
        /// Undo assigns a fresh copy of the saved points, so the snapshot stays separate from the
        /// polyline if it is edited again.
        /// </summary>
        public bool Undo(EditWindow editWindow)
        {
            if (!editWindow.drawingCanvas.Children.Contains(_editPolyline))
            {
                return false;
            }

            // Undo 시 원래 값으로 복원
            _editPolyline.Points = new PointCollection(_oldPoints);
            _editPolyline.Stroke = _oldStroke;
            _editPolyline.Opacity = _oldOpacity;
            _editPolyline.StrokeThickness = _oldThickness;
            _editPolyline.StrokeDashArray = _oldStrokeDashArray;

            // 화면에 변경 사항 표시
            _editPolyline.UpdateLayout();
            editWindow.UpdateItemCheckBox(_editPolyline);
            return true;
        }
    }
    public class EditLineCommand : ICommand
    {
        public Line _editLine { get; private set; }

        // 원래 값들을 저장할 변수
        private double _oldX1;
        private double _oldY1;
        private double _oldX2;
        private double _oldY2;
        private Brush _oldStroke;
        private double _oldOpacity;
        private double _oldThickness;
        private DoubleCollection _oldStrokeDashArray;

        /// <summary>
        /// Saves both endpoints, stroke, element opacity, thickness and dash array. The numbers are
        /// values, but the brush and dash array are references to the same objects.
        /// </summary>
        public EditLineCommand(Line line)
        {
            _editLine = line;

            // 생성자에서 원래 값 저장
            _oldX1 = line.X1;
            _oldY1 = line.Y1;
            _oldX2 = line.X2;
            _oldY2 = line.Y2;

            _oldStroke = line.Stroke;
            _oldOpacity = line.Opacity;
            _oldThickness = line.StrokeThickness;
            _oldStrokeDashArray = line.StrokeDashArray;
        }

        public void Do()
        {

        }

        public bool Undo(EditWindow editWindow)
        {
            if (!editWindow.drawingCanvas.Children.Contains(_editLine))
            {
                return false;
            }

            // Undo 시 원래 값으로 복원
            _editLine.X1 = _oldX1;
            _editLine.Y1 = _oldY1;
            _editLine.X2 = _oldX2;
            _editLine.Y2 = _oldY2;
            _editLine.Stroke = _oldStroke;
            _editLine.Opacity = _oldOpacity;
            _editLine.StrokeThickness = _oldThickness;
            _editLine.StrokeDashArray = _oldStrokeDashArray;

            // 화면에 변경 사항 표시
            _editLine.UpdateLayout();
            editWindow.UpdateItemCheckBox(_editLine);
            return true;
        }
    }
    public class DeleteElementCommand : ICommand
    {
        private UIElement _element;
        private Canvas _canvas;
        private CheckBox _checkBox;
        private Panel _checkBoxPanel;
        private int _checkBoxIndex;

        public DeleteElementCommand(
            UIElement element, 
            Canvas canvas, 
            CheckBox checkBox, 
            Panel checkBoxPanel)
        {
            _element = element;
            _canvas = canvas;
            _checkBox = checkBox;
            _checkBoxPanel = checkBoxPanel;
            // The check box position is read here, so the command must be created while the check
            // box is still in the panel; otherwise IndexOf gives -1.
            _checkBoxIndex = checkBoxPanel.Children.IndexOf(checkBox);
        }

        public void Do()
        {

        }
        public bool Undo(EditWindow editWindow)
        {
            // Refuses when either the element or its check box is already back, so a second Undo
            // cannot insert duplicates.
            if (_canvas.Children.Contains(_element) || 
                _checkBoxPanel.Children.Contains(_checkBox))
            {
                return false;
            }

            // Maps the list slot onto a canvas slot in reverse order. The panel count is read
            // before the check box is re-inserted. Example: if the check box was at 1 and 4
            // remain, the element goes to canvas index 3, or 4 while the base check box is
            // visible, which counts the base image kept at slot 0.
            int _itemIndex = _checkBoxPanel.Children.Count - _checkBoxIndex;
            if (editWindow.baseCheckBox.Visibility == Visibility.Visible)
            {
                _itemIndex++;
            }

            _canvas.Children.Insert(_itemIndex, _element);
            _checkBoxPanel.Children.Insert(_checkBoxIndex, _checkBox);
            editWindow.UpdateItemCheckBox(_element);
            return true;
        }
    }
    public class DeleteCropCommand : ICommand
    {
        private CustomGridLineEditor.EditItems.EditItemCrop _crop;
        private Canvas _canvas;
        private CheckBox _cropCheckBox;

        public DeleteCropCommand(CustomGridLineEditor.EditItems.EditItemCrop crop, Canvas canvas, CheckBox cropCheckBox)
        {
            _crop = crop;
            _canvas = canvas;
            _cropCheckBox = cropCheckBox;
        }

        public void Do()
        {

        }
        public bool Undo(EditWindow editWindow)
        {
            // Refuses while the crop rectangle is still on the canvas.
            if (_canvas.Children.Contains(_crop.CropRect))
            {
                return false;
            }
            // Add appends the rectangle at the end of the children, not at its former slot.
            _canvas.Children.Add(_crop.CropRect);
            _cropCheckBox.Visibility = Visibility.Visible;
            // The check box Tag points at the crop item again, and the eye icon follows the
            // rectangle's own current Visibility.
            _cropCheckBox.Tag = _crop;

            if (_crop.CropRect.Visibility == Visibility.Visible)
            {
                editWindow.UpdateVisibilityIcon(_cropCheckBox, true);
            }
            else
            {
                editWindow.UpdateVisibilityIcon(_cropCheckBox, false);
            }
            editWindow.UpdateItemCheckBox(_crop.CropRect);
            return true;
        }
    }
    public class DeleteBaseImageCommand : ICommand
    {
        private UIElement _baseImage;
        private Canvas _canvas;
        CheckBox _baseCheckBox;
        Button _baseImportButton;

        public DeleteBaseImageCommand(
            UIElement baseImage,
            Canvas canvas, 
            CheckBox baseCheckBox,
            Button baseImportButton)
        {
            _baseImage = baseImage;
            _canvas = canvas;
            _baseCheckBox = baseCheckBox;
            _baseImportButton = baseImportButton;
        }

        public void Do()
        {
        }
        public bool Undo(EditWindow editWindow)
        {
            if (_canvas.Children.Contains(_baseImage))
            {
                return false;
            }
            // Index 0 puts the base image back beneath every other child.
            _canvas.Children.Insert(0, _baseImage);
            _baseCheckBox.Visibility = Visibility.Visible;
            // The restored base image takes the place of the import button in the list.
            _baseImportButton.Visibility = Visibility.Hidden;

            if (_baseImage.Visibility == Visibility.Visible)
            {
                editWindow.UpdateVisibilityIcon(_baseCheckBox, true);
            }
            else
            {
                editWindow.UpdateVisibilityIcon(_baseCheckBox, false);
            }
            // A new EditItemImage wrapper is built for the restored image and stored with status
            // On in the base check box Tag. VisibleStatusCommand matches against this tuple form.
            var editItem = new CustomGridLineEditor.EditItems.EditItemImage(_canvas, (Image)_baseImage);
            _baseCheckBox.Tag = new Tuple<EditItems.EditItem, EditWindow.BackgroundStatus>(editItem, EditWindow.BackgroundStatus.On);
            editWindow.UpdateItemCheckBox(_baseImage);
            return true;
        }
    }
    public class BaseImageReplaceCommand : ICommand
    {
        private UIElement _prevImage;
        private Image _newImage;
        private Canvas _canvas;
        private CheckBox _baseCheckBox;

        public BaseImageReplaceCommand(
            UIElement prevImage,
            Image newImage,
            Canvas canvas,
            CheckBox baseCheckBox)
        {
            _prevImage = prevImage;
            _newImage = newImage;
            _canvas = canvas;
            _baseCheckBox = baseCheckBox;
        }

        public void Do()
        {
        }
        public bool Undo(EditWindow editWindow)
        {
            if (_canvas.Children.Contains(_prevImage))
            {
                return false;
            }
            // The replacement is removed first and the previous image is inserted at 0 to restore
            // the base layer. The check above stops this from running twice.
            _canvas.Children.Remove(_newImage);
            _canvas.Children.Insert(0, _prevImage);

            if (_prevImage.Visibility == Visibility.Visible)
            {
                editWindow.UpdateVisibilityIcon(_baseCheckBox, true);
            }
            else
            {
                editWindow.UpdateVisibilityIcon(_baseCheckBox, false);
            }
            var editItem = new EditItems.EditItemImage(_canvas, (Image)_prevImage);
            _baseCheckBox.Tag = new Tuple<EditItems.EditItem, EditWindow.BackgroundStatus>(editItem, EditWindow.BackgroundStatus.On);
            editWindow.UpdateItemCheckBox(_prevImage);
            return true;
        }
    }
    public class VisibleStatusCommand : ICommand
    {
        private UIElement _element;
        private Image _img;
        private Visibility _previousVisibility;
        private BitmapImage _previousSource;

        public VisibleStatusCommand(UIElement element, Image img, BitmapImage newSource)
        {
            _element = element;
            _img = img;
            _previousVisibility = element.Visibility;
            // A source that is not a BitmapImage, including null, is saved as an empty
            // BitmapImage, and Undo assigns that.
            _previousSource = img.Source as BitmapImage ?? new BitmapImage();
        }

        public void Do()
        {

        }
        public bool Undo(EditWindow editWindow)
        {
            // Only when this element is the one tagged on baseCheckBox is the base eye icon
            // updated. Both branches restore visibility and source, and this Undo always returns
            // true.
            if (editWindow.baseCheckBox.Tag is Tuple<EditItems.EditItem, EditWindow.BackgroundStatus> tuple &&
                tuple.Item1.Element == _element)
            {
                _element.Visibility = _previousVisibility;
                _img.Source = _previousSource;

                bool isCheck = _previousVisibility == Visibility.Visible;
                editWindow.UpdateVisibilityIcon(editWindow.baseCheckBox, isCheck);
            }
            else
            {
                _element.Visibility = _previousVisibility;
                _img.Source = _previousSource;
            }
            editWindow.UpdateItemCheckBox(_element);
            return true;
        }
    }
    public class AspectKeepStateCommand : ICommand
    {
        private CustomGridLineEditor.EditItems.EditItem _editItem;
        private bool _previousAspectKeepState;
        private double _previousAspectRatio;

        public AspectKeepStateCommand(CustomGridLineEditor.EditItems.EditItem editItem, bool previousState, double previousAspectRatio)
        {
            _editItem = editItem;
            _previousAspectKeepState = previousState;
            _previousAspectRatio = previousAspectRatio;
        }

        public void Do()
        {

        }
        public bool Undo(EditWindow editWindow)
        {
            // A null item gives false. Otherwise the result comes from
            // EditWindow.UndoAspectKeepStateChange with the saved flag and ratio, after the item
            // list entry is refreshed.
            if (_editItem == null)
            {
                return false;
            }
            editWindow.UpdateItemCheckBox(_editItem.Element);
            return editWindow.UndoAspectKeepStateChange(_editItem, _previousAspectKeepState, _previousAspectRatio);
        }
    }
}
