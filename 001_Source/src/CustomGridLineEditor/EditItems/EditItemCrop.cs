/*
 * Lets the user edit a crop rectangle on a WPF canvas: draw it by dragging, move it, resize it
 * from its corners with an optional aspect lock, and set its position or size from typed numbers.
 * The box's position lives in the Canvas.Left/Top attached properties of the shared CropRectangle,
 * and its size lives in RectWidth/RectHeight. During a mouse drag, VisualHit must run before Draw,
 * because it picks the drag mode and stores the fixed point that Draw resizes around.
 * CanvasMouseUp then applies the 16-pixel minimum and calls DrawRange to shift the box back inside
 * the canvas. The typed-input methods pass an EditCropCommand to
 * EditManager.Instance.ExecuteCommand before they change anything.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Point = System.Windows.Point;

namespace CustomGridLineEditor.EditItems
{
    /// <summary>
    /// Wraps one CropRectangle supplied by the caller; the base-class fields _canvas, _initPoint,
    /// _fixedPoint and _dragMode carry the drag state between calls.
    /// </summary>
    public class EditItemCrop : EditItem
    {
        // 內部變數
        private readonly CropRectangle _crop;

        // 建構子
        public EditItemCrop(Canvas canvas, Point initPoint, CropRectangle cropRectangle)
            : base(canvas, initPoint, isNew: true)
        {
            // The instance is stored as given, so Element, CropRect and every EditCropCommand this
            // item creates refer to the same rectangle the canvas displays.
            _crop = cropRectangle;
        }
        public override UIElement Element => _crop;
        /// <summary>
        /// Each component is floored, e.g. left 10.7 and width 99.9 give 10 and 99; the Move
        /// methods below start from these floored values, so any fractional offset is lost on the
        /// first key move.
        /// </summary>
        public override Rectangle CurrentRect => new((int)Math.Floor(Canvas.GetLeft(_crop)), (int)Math.Floor(Canvas.GetTop(_crop)), (int)Math.Floor(_crop.RectWidth), (int)Math.Floor(_crop.RectHeight));
        /// <summary>
        /// Unlike CurrentRect, this keeps the unrounded doubles.
        /// </summary>
        public override Rect SelectRectPosition => new(Canvas.GetLeft(_crop), Canvas.GetTop(_crop), _crop.RectWidth, _crop.RectHeight);
        public CropRectangle CropRect => _crop;
        public override ICommand CreateEditCommand() => new EditCropCommand(_crop);
        public override string LayerName => string.Empty;
        public override ImageSource LayerImage => new BitmapImage(new Uri("Images/ic_item_crop.png", UriKind.Relative));
        /// <summary>
        /// The 16 here matches MinSize and the minimum enforced in CanvasMouseUp and
        /// ProcessInputW/H.
        /// </summary>
        public override bool IsValid => 16 <= CropRect.Width && 16 <= CropRect.Height;
        public override int MinSize => 16;
        // 移動裁切

        /// <summary>
        /// 向上移動裁切框
        /// </summary>
        protected override void MoveUp(double offset)
        {
            // Starts from the floored CurrentRect.Top, so a top of 10.6 moved up by 1 becomes 9;
            // nothing here keeps the box inside the canvas.
            Canvas.SetTop(Element, CurrentRect.Top - offset);
        }

        /// <summary>
        /// 向下移動裁切框
        /// </summary>
        protected override void MoveDown(double offset)
        {
            Canvas.SetTop(Element, CurrentRect.Top + offset);
        }

        /// <summary>
        /// 向左移動裁切框
        /// </summary>
        protected override void MoveLeft(double offset)
        {
            Canvas.SetLeft(Element, CurrentRect.Left - offset);
        }

        /// <summary>
        /// 向右移動裁切框
        /// </summary>
        protected override void MoveRight(double offset)
        {
            Canvas.SetLeft(Element, CurrentRect.Left + offset);
        }

        // 移動到畫布中央
        protected override void MoveCenter()
        {
            // 畫布中心點座標
            double canvasCenterX = _canvas.ActualWidth / 2;
            double canvasCenterY = _canvas.ActualHeight / 2;

            // 取得裁切框寬高
            double rectWidth = _crop.RectWidth;
            double rectHeight = _crop.RectHeight;

            // 計算裁切框移動後的左上角座標
            var left = canvasCenterX - rectWidth / 2;
            // Example: canvas 800x600 and box 200x100 give left 300 and top 250.
            var top = canvasCenterY - rectHeight / 2;

            // 設定新位置
            Canvas.SetLeft(_crop, left.Round(0));
            Canvas.SetTop(_crop, top.Round(0));
        }

        /// <summary>
        /// Returns null, so a copy request yields no new item.
        /// </summary>
        public override EditItem Copy(int? index = null) => null;

        public override void VisualHit(Point clickPosition)
        {
            base.VisualHit(clickPosition);
            // The ratio is captured at click time, and aspect-locked drags keep it; a RectHeight
            // of 0 makes it Infinity, or NaN when the width is also 0, under double division.
            OriginalAspectRatio = _crop.RectWidth / _crop.RectHeight;

            // Corners are tested in the order top-left, top-right, bottom-left, bottom-right with
            // a tolerance argument of 10, and the first match wins, so on a very small box the
            // earlier corners take priority.
            if (IsClicked(clickPosition, new(Canvas.GetLeft(_crop), Canvas.GetTop(_crop)), 10))
            {
                _dragMode = DragMode.LeftTop;
                // The fixed point is always the corner opposite the grabbed one; here that is the
                // bottom-right.
                _fixedPoint.X = _crop.RectWidth + Canvas.GetLeft(_crop);
                _fixedPoint.Y = _crop.RectHeight + Canvas.GetTop(_crop);
            }
            else if (IsClicked(clickPosition, new(_crop.RectWidth + Canvas.GetLeft(_crop), Canvas.GetTop(_crop)), 10))
            {
                _dragMode = DragMode.RightTop;
                _fixedPoint.X = Canvas.GetLeft(_crop);
                _fixedPoint.Y = _crop.RectHeight + Canvas.GetTop(_crop);
            }
            else if (IsClicked(clickPosition, new(Canvas.GetLeft(_crop), Canvas.GetTop(_crop) + _crop.RectHeight), 10))
            {
                _dragMode = DragMode.LeftBottom;
                _fixedPoint.X = _crop.RectWidth + Canvas.GetLeft(_crop);
                _fixedPoint.Y = Canvas.GetTop(_crop);
            }
            else if (IsClicked(clickPosition, new(_crop.RectWidth + Canvas.GetLeft(_crop), _crop.RectHeight + Canvas.GetTop(_crop)), 10))
            {
                _dragMode = DragMode.RightBottom;
                _fixedPoint.X = Canvas.GetLeft(_crop);
                _fixedPoint.Y = Canvas.GetTop(_crop);
            }
            else
            {
                // Any click that misses all four corners becomes a move; the fixed point then
                // holds the starting top-left, which Draw offsets by the mouse delta.
                _dragMode = DragMode.Move;
                _fixedPoint.X = Canvas.GetLeft(_crop);
                _fixedPoint.Y = Canvas.GetTop(_crop);
            }
        }

        // 調整裁切框大小或移動
        public override void Draw(Point currentPosition, bool isKeepAspect)
        {
            // Without a dragging mode set by VisualHit, mouse motion changes nothing.
            if (_dragMode.IsDragging() is false) return;

            double left;
            double top;
            double mouseX;
            double mouseY;
            DragMode dragModeNow;

            double rectW;
            double rectH;

            if (_dragMode.IsMove())
            {
                // New position = start top-left + mouse delta; e.g. fixed (100,50), init (120,60),
                // current (130,75) gives (110,65). The int cast truncates, and no clamping happens
                // until DrawRange runs on mouse up.
                var newLeft = (int)(currentPosition.X - _initPoint.X + _fixedPoint.X);
                var newTop = (int)(currentPosition.Y - _initPoint.Y + _fixedPoint.Y);
                Canvas.SetLeft(_crop, newLeft);
                Canvas.SetTop(_crop, newTop);
                return;
            }

            // 找出此時脫離畫布的座標
            currentPosition = ClampToCanvas(currentPosition, _canvas.ActualWidth, _canvas.ActualHeight);

            left = Canvas.GetLeft(_crop);
            top = Canvas.GetTop(_crop);
            // The mouse's quadrant relative to the fixed point picks the effective corner, so
            // dragging across the fixed point flips the box instead of giving it a negative size;
            // e.g. fixed (100,100) and mouse (60,140) give LeftBottom with left 60 and top 100.
            if (currentPosition.X >= _fixedPoint.X && currentPosition.Y >= _fixedPoint.Y)
            {
                dragModeNow = DragMode.RightBottom;
                mouseX = currentPosition.X;
                mouseY = currentPosition.Y;
                left = _fixedPoint.X;
                top = _fixedPoint.Y;
            }
            else if (currentPosition.X >= _fixedPoint.X && currentPosition.Y < _fixedPoint.Y)
            {
                dragModeNow = DragMode.RightTop;
                mouseX = currentPosition.X;
                mouseY = currentPosition.Y;
                left = _fixedPoint.X;
                top = mouseY;
            }
            else if (currentPosition.X < _fixedPoint.X && currentPosition.Y >= _fixedPoint.Y)
            {
                dragModeNow = DragMode.LeftBottom;
                mouseX = currentPosition.X;
                mouseY = currentPosition.Y;
                left = mouseX;
                top = _fixedPoint.Y;
            }
            else
            {
                dragModeNow = DragMode.LeftTop;
                mouseX = currentPosition.X;
                mouseY = currentPosition.Y;
                left = mouseX;
                top = mouseY;
            }

            // Size is the distance between the clamped mouse and the fixed corner; in the example
            // above that is 40x40.
            rectW = Math.Abs(mouseX - _fixedPoint.X);
            rectH = Math.Abs(mouseY - _fixedPoint.Y);

            if (isKeepAspect)
            {
                var ratio = OriginalAspectRatio;
                // Scale is the larger growth factor relative to the size from the previous Draw
                // call, so the box follows whichever axis moved farther. Example: ratio 2, current
                // 200x100, raw 260x110 gives scale 1.3; width 260 then drives height 130.
                var scale = Math.Max(rectW / _crop.RectWidth, rectH / _crop.RectHeight);
                if (ratio >= 1)
                {
                    rectW = _crop.RectWidth * scale;
                    rectH = rectW / ratio;
                }
                else
                {
                    rectH = _crop.RectHeight * scale;
                    rectW = rectH * ratio;
                }

                // 約束最小值為 1
                if (rectW < 1)
                {
                    rectW = 1;
                    rectH = rectW / ratio;
                }
                if (rectH < 1)
                {
                    rectH = 1;
                    rectW = rectH * ratio;
                }

                (left, top) = CalculateShapeLeftTop(dragModeNow, rectW, rectH);

                // After CalculateShapeLeftTop places the box for the new size, specifyW/H measure
                // how much of each axis is usable when the box crosses a canvas edge; e.g. left
                // -30 with width 200 leaves 170.
                var specifyW = rectW;
                var specifyH = rectH;
                bool isNeedRecalculateW = false;
                bool isNeedRecalculateH = false;
                if (left < 0)
                {
                    specifyW = rectW + left;
                    isNeedRecalculateW = specifyW < rectW;
                }
                else if (left + rectW > _canvas.ActualWidth)
                {
                    specifyW = _canvas.ActualWidth - left;
                    isNeedRecalculateW = rectW > specifyW;
                }

                if (top < 0)
                {
                    specifyH = rectH + top;
                    isNeedRecalculateH = specifyH < rectH;
                }
                else if (top + rectH > _canvas.ActualHeight)
                {
                    specifyH = _canvas.ActualHeight - top;
                    isNeedRecalculateH = rectH > specifyH;
                }
                if (isNeedRecalculateW || isNeedRecalculateH)
                {
                    double recalculateW = rectW;
                    double recalculateH = rectH;
                    if (isNeedRecalculateW && isNeedRecalculateH)
                    {
                        // When both axes overflow, fitting the width is tried first and kept if
                        // its derived height fits; otherwise the height is fitted. Example: ratio
                        // 2, specifyW 170, specifyH 60 gives calculateH 85 > 60, so the result is
                        // 120x60.
                        double calculateH = Math.Max(1, specifyW) / ratio;
                        double calculateW = Math.Max(1, specifyH) * ratio;
                        if (calculateH <= Math.Max(1, specifyH))
                        {
                            recalculateW = Math.Max(1, specifyW);
                            recalculateH = calculateH;
                        }
                        else
                        {
                            recalculateW = calculateW;
                            recalculateH = Math.Max(1, specifyH);
                        }
                    }
                    else if (isNeedRecalculateW)
                    {
                        // Only the width overflows, so the height follows from the shrunken width.
                        recalculateW = Math.Max(1, specifyW);
                        recalculateH = recalculateW / ratio;
                    }
                    else if (isNeedRecalculateH)
                    {
                        recalculateH = Math.Max(1, specifyH);
                        recalculateW = recalculateH * ratio; // 先算出寬度
                    }

                    // After the floor of 1, the position is recomputed so the box stays anchored
                    // to the fixed corner at its final size.
                    recalculateW = Math.Max(recalculateW, 1);
                    recalculateH = Math.Max(recalculateH, 1);
                    rectW = recalculateW;
                    rectH = recalculateH;
                    (left, top) = CalculateShapeLeftTop(dragModeNow, rectW, rectH);
                }
            }
            else
            {
                // Without the aspect lock, only right and bottom overflow is trimmed; left and top
                // come from the clamped mouse or the fixed point.
                if (left + rectW > _canvas.ActualWidth)
                {
                    rectW = _canvas.ActualWidth - left;
                }
                if (top + rectH > _canvas.ActualHeight)
                {
                    rectH = _canvas.ActualHeight - top;
                }
            }

            // Position and size are written together at the end, so the element never shows a
            // partly updated box.
            Canvas.SetLeft(_crop, left);
            Canvas.SetTop(_crop, top);
            _crop.RectWidth = rectW;
            _crop.RectHeight = rectH;
        }

        /// <summary>
        /// Shifts the box back inside the canvas without resizing it. The right-edge test comes
        /// before the left, so a box 900 wide on an 800-wide canvas ends at left -100.
        /// </summary>
        public override void DrawRange()
        {
            double rectW = _crop.RectWidth;
            double rectH = _crop.RectHeight;
            double left = Canvas.GetLeft(_crop);
            double top = Canvas.GetTop(_crop);

            // 如果裁切範圍超出畫布，就吸附到邊界
            if (left + rectW > _canvas.ActualWidth)//超出右側邊界
            {
                Canvas.SetLeft(_crop, _canvas.ActualWidth - rectW);
            }
            else if (left < 0)//超出左側邊界
            {
                Canvas.SetLeft(_crop, 0);
            }
            if (top + rectH > _canvas.ActualHeight)//超出下側邊界
            {
                Canvas.SetTop(_crop, _canvas.ActualHeight - rectH);
            }
            else if (top < 0)//超出上側邊界
            {
                Canvas.SetTop(_crop, 0);
            }
        }

        public override void CanvasMouseUp(bool isKeepAspect)
        {
            // Enforces the 16-pixel minimum after a drag. With the lock on, the shorter side is
            // clamped and the other side is derived: ratio 2 and a 20x8 box become 32x16; ratio
            // below 1 clamps the width instead.
            base.CanvasMouseUp(isKeepAspect);
            if (isKeepAspect)
            {
                var ratio = OriginalAspectRatio;
                if (ratio >= 1)
                {
                    _crop.RectHeight = Math.Max(_crop.RectHeight, 16);
                    _crop.RectWidth = _crop.RectHeight * ratio;
                }
                else
                {
                    _crop.RectWidth = Math.Max(_crop.RectWidth, 16);
                    _crop.RectHeight = _crop.RectWidth / ratio;
                }
            }
            else
            {
                _crop.RectWidth = Math.Max(_crop.RectWidth, 16);
                _crop.RectHeight = Math.Max(_crop.RectHeight, 16);
            }

            // Growing to the minimum can push the box past an edge, so it is shifted back
            // afterwards.
            DrawRange();
        }

        // 建立新裁切框
        public override void DrawNewItem(System.Windows.Point currentPosition, bool isKeepAspect)
        {
            // 找出此時脫離畫布的座標
            currentPosition = ClampToCanvas(currentPosition, _canvas.ActualWidth, _canvas.ActualHeight);

            // The accumulators carry the leftover fraction between calls: leftover 0.4 plus X
            // 120.7 gives 121.1, target 121, leftover 0.1.
            _moveCurrentPositionX += currentPosition.X;
            _moveCurrentPositionY += currentPosition.Y;

            var targetX = (int)_moveCurrentPositionX;
            var targetY = (int)_moveCurrentPositionY;
            _moveCurrentPositionX -= targetX;
            _moveCurrentPositionY -= targetY;

            // The box spans from the start point to the target in either direction; width and
            // height are at least StrokeThickness, so a click without movement still produces a
            // visible box.
            var left = Math.Min(targetX, (int)_initPoint.X);
            var top = Math.Min(targetY, (int)_initPoint.Y);
            var width = Math.Max(Math.Abs(targetX - (int)_initPoint.X), _crop.StrokeThickness);
            var height = Math.Max(Math.Abs(targetY - (int)_initPoint.Y), _crop.StrokeThickness);
            // 矩形的右邊界超出畫布右邊界時，希望矩形靠齊畫布，且保持左側邊界的位置不變
            if (left + width > _canvas.ActualWidth)
            {
                // 超出右側畫布右邊界時
                width = _canvas.ActualWidth - left;
            }
            // As with the right edge, the top stays fixed and only the height is cut back to the
            // canvas bottom.
            if (top + height > _canvas.ActualHeight)
            {
                // 超出下側畫布下邊界時
                height = _canvas.ActualHeight - top;
            }

            _crop.RectWidth = width;
            _crop.RectHeight = height;

            Canvas.SetLeft(_crop, left);
            Canvas.SetTop(_crop, top);
        }

        public override void ProcessInputX(int newX)
        {
            // Keeps the whole box inside ValidMoveArea horizontally; e.g. Left 0, Right 800, width
            // 200 allow x from 0 to 600. Math.Clamp throws ArgumentException if the box is wider
            // than the area, because min would then exceed max.
            newX = Math.Clamp(newX, ValidMoveArea.Left, ValidMoveArea.Right - (int)_crop.RectWidth);
            // An unchanged position returns before any command is recorded.
            if ((int)Canvas.GetLeft(_crop) == newX) return;

            // 建立上一步撤銷的命令
            EditManager.Instance.ExecuteCommand(new EditCropCommand(_crop));

            Canvas.SetLeft(_crop, newX);
            UpdateLayout();
        }
        public override void ProcessInputY(int newY)
        {
            // The same clamp as ProcessInputX applies on the vertical axis, using the box height.
            newY = Math.Clamp(newY, ValidMoveArea.Top, ValidMoveArea.Bottom - (int)_crop.RectHeight);
            if ((int)Canvas.GetTop(_crop) == newY) return;

            // 建立上一步撤銷的命令
            EditManager.Instance.ExecuteCommand(new EditCropCommand(_crop));

            Canvas.SetTop(_crop, newY);
            UpdateLayout();
        }
        public override void ProcessInputW(int newW, bool isKeepAspect)
        {
            // Caps the width so the box reaches no further than the canvas's right edge from its
            // current truncated left.
            var x = (int)Canvas.GetLeft(_crop);
            var widthMax = (int)_canvas.ActualWidth - x;
            if (newW > widthMax)
            {
                newW = widthMax;
            }

            // Both sides are floored at 16, so typing 10 when the width is already 16 counts as no
            // change.
            if (Math.Max(_crop.RectWidth, 16) == Math.Max(newW, 16)) return;

            // 建立上一步撤銷的命令
            EditManager.Instance.ExecuteCommand(new EditCropCommand(_crop));

            if (isKeepAspect)
            {
                var ratio = OriginalAspectRatio;
                // The height is derived from the width, clamped to [16, heightMax], then the width
                // is recomputed from that height; e.g. ratio 2, width 300, heightMax 120 gives
                // height 120 and width 240.
                var newH = Math.Max(newW, 16) / ratio;
                var y = (int)Canvas.GetTop(_crop);
                var heightMax = (int)_canvas.ActualHeight - y;
                newH = Math.Clamp(newH, 16, heightMax);
                newW = (int)Math.Round(newH * ratio);
                _crop.RectWidth = newW;
                _crop.RectHeight = newH;
            }
            else
            {
                // Without the lock, only the width changes, floored at 16.
                _crop.RectWidth = Math.Max(newW, 16);
            }

            _crop.UpdateLayout();
        }
        public override void ProcessInputH(int newH, bool isKeepAspect)
        {
            var y = (int)Canvas.GetTop(_crop);
            // The height is capped at the room left below the box's truncated top.
            var heightMax = (int)_canvas.ActualHeight - y;
            if (newH > heightMax)
            {
                newH = heightMax;
            }

            // The current height is compared against the input floored at 16.
            if (_crop.RectHeight == Math.Max(newH, 16)) return;

            // 建立上一步撤銷的命令
            EditManager.Instance.ExecuteCommand(new EditCropCommand(_crop));

            if (isKeepAspect)
            {
                var ratio = OriginalAspectRatio;
                // The width is derived from the height; if it would pass the right edge, it is
                // capped and the height re-derived, e.g. ratio 2, height 200, widthMax 300 gives
                // 300x150.
                var newW = Math.Max(newH, 16) * ratio;
                var x = (int)Canvas.GetLeft(_crop);
                var widthMax = (int)_canvas.ActualWidth - x;
                if (newW > widthMax)
                {
                    newW = widthMax;
                    newH = (int)Math.Round(newW / ratio);
                }
                else
                {
                    newW = Math.Max(newW, 16);
                    newH = (int)Math.Round(newW / ratio);
                }

                _crop.RectWidth = newW;
                _crop.RectHeight = newH;
            }
            else
            {
                _crop.RectHeight = Math.Max(newH, 16);
            }

            UpdateLayout();
        }

        public override void SetStrokeColor(System.Windows.Media.Brush brush)
        {
            // 裁切項目不用做這個
        }

        public override void SetStrokeThickness(double strokeThickness)
        {
            // 裁切項目不用做這個
        }

        public override void SetStrokeType(System.Windows.Media.DoubleCollection strokeType)
        {
            // 裁切項目不用做這個
        }

        public override void SetStrokeOpacity(double opacity)
        {
            // 裁切項目不用做這個
        }

        public override void UpdateAspectRatio()
        {
            // Uses the same calculation as VisualHit, so the lock ratio can be refreshed from the
            // current size without a new click.
            OriginalAspectRatio = _crop.RectWidth / _crop.RectHeight;
        }

        public override bool IsDraggingToResize()
        {
            // The answer depends only on the drag mode chosen in VisualHit.
            return _dragMode.IsCorner();
        }

        public override EditItem CloneRaw()
        {
            // Returns null, as Copy does.
            return null;
        }
    }
}
