/*
 * Wraps one WPF Rectangle or Ellipse on a Canvas as an editable item, positioned through the
 * Canvas Left/Top attached properties. Mouse editing calls VisualHit first, which picks a drag
 * mode from the clicked corner and stores the opposite corner in _fixedPoint. Draw then runs on
 * each pointer update: it clamps the point, moves the shape, resizes it or sizes a new one, and
 * DrawRange pushes it back inside the canvas. Numeric entry (ProcessInputX/Y/W/H) and the style
 * setters execute an EditShapeCommand through EditManager.Instance before changing the shape, and
 * several return early without one when nothing would change. Most sizing paths floor width and
 * height at the stroke thickness.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace CustomGridLineEditor.EditItems;

public class EditItemShape : EditItem
{
    readonly System.Windows.Shapes.Shape _shape;
    /// <summary>
    /// Fill opacity remembered while there is no fill. SetFillColor stores the brush opacity here
    /// before clearing the fill and applies it to the next visible fill, and SetFillOpacity updates
    /// it even when there is no fill.
    /// </summary>
    public double savedFillOpacity = 1.0;

    /// <summary>
    /// isNew defaults to true; Copy and CloneRaw pass false because they wrap a shape that is
    /// already drawn.
    /// </summary>
    public EditItemShape(Canvas canvas, Point initPoint, System.Windows.Shapes.Shape shape, bool isNew = true) : base(canvas, initPoint, isNew)
    {
        _shape = shape;
    }

    public override UIElement Element => _shape;

    /// <summary>
    /// Integer bounds with each value floored, so left 10.7 and width 99.9 give 10 and 99. The
    /// Move* helpers below start from these floored values.
    /// </summary>
    public override System.Drawing.Rectangle CurrentRect => new System.Drawing.Rectangle(
        (int)Math.Floor(Canvas.GetLeft(_shape)),
        (int)Math.Floor(Canvas.GetTop(_shape)),
        (int)Math.Floor(_shape.Width),
        (int)Math.Floor(_shape.Height));

    /// <summary>
    /// Same bounds as CurrentRect but as unrounded doubles, taken from Width/Height rather than
    /// from the rendered size.
    /// </summary>
    public override Rect SelectRectPosition => new Rect(
        Canvas.GetLeft(_shape),
        Canvas.GetTop(_shape),
        _shape.Width,
        _shape.Height);

    /// <summary>
    /// Any shape that is not a Rectangle gets the ellipse label, and the image getter below chooses
    /// its icon the same way.
    /// </summary>
    public override string LayerName
    {
        get
        {
            if(IsRectangle)
            {
                return CommonFunction.GetLocalizeResource("Edit_Layer_Rectangle");
            }
            else
            {
                return CommonFunction.GetLocalizeResource("Edit_Layer_Ellipse");
            }
        }
    }

    public bool IsRectangle => _shape is Rectangle;
    public bool IsEllipse => _shape is System.Windows.Shapes.Ellipse;
    public bool IsFill { get; set; }

    public override ICommand CreateEditCommand()
    {
        return new EditShapeCommand(this);
    }

    public override ImageSource LayerImage
    {
        get
        {
            if(IsRectangle)
            {
                return new BitmapImage(new Uri("Images/ic_drawItem_square_off.png", UriKind.Relative));
            }
            else
            {
                return new BitmapImage(new Uri("Images/ic_drawItem_circle_off.png", UriKind.Relative));
            }
        }
    }

    /// <summary>
    /// Valid only while the stroke fits in both dimensions: stroke 5 on a 4-wide shape is invalid,
    /// while stroke 5 on a 5x5 shape is valid.
    /// </summary>
    public override bool IsValid =>
        _shape.StrokeThickness <= _shape.Width && _shape.StrokeThickness <= _shape.Height;

    /// <summary>
    /// Stroke thickness truncated to int, so 2.5 gives 2.
    /// </summary>
    public override int MinSize
    {
        get
        {
            return (int)_shape.StrokeThickness;
        }
    }

    /// <summary>
    /// Starts from the floored top of CurrentRect, so a fractional position first snaps down: top
    /// 10.6 moved up by 1 lands at 9. The other three Move* methods work the same way.
    /// </summary>
    protected override void MoveUp(double offset)
    {
        Canvas.SetTop(Element, CurrentRect.Top - offset);
    }
    protected override void MoveDown(double offset)
    {
        Canvas.SetTop(Element, CurrentRect.Top + offset);
    }
    protected override void MoveLeft(double offset)
    {
        Canvas.SetLeft(Element, CurrentRect.Left - offset);
    }
    protected override void MoveRight(double offset)
    {
        Canvas.SetLeft(Element, CurrentRect.Left + offset);
    }
    /// <summary>
    /// Centres the shape using its rendered size from the last layout rather than Width/Height. An
    /// 800x600 canvas and a 100x50 shape give left 350 and top 275, each passed through
    /// CommonFunction.Round with 0 digits.
    /// </summary>
    protected override void MoveCenter()
    {
        double canvasWidth = _canvas.ActualWidth;
        double canvasHeight = _canvas.ActualHeight;

        double shapeWidth = _shape.RenderSize.Width;
        double shapeHeight = _shape.RenderSize.Height;

        double x = canvasWidth / 2 - shapeWidth / 2;
        double y = canvasHeight / 2 - shapeHeight / 2;
        Canvas.SetLeft(_shape, CommonFunction.Round(x, 0));
        Canvas.SetTop(_shape, CommonFunction.Round(y, 0));
    }
    /// <summary>
    /// Duplicates the shape at the same left/top, hands the duplicate and the optional index to a
    /// DrawAllShapeCommand through EditManager, and wraps it as a non-new item. Returns null for
    /// shapes other than Rectangle or Ellipse, or when CopyElement gives null. Unlike CloneRaw, it
    /// executes a command and uses (0,0) as the initial point.
    /// </summary>
    public override EditItem Copy(int? index = null)
    {
        if(!(_shape is Rectangle || _shape is System.Windows.Shapes.Ellipse)) return null;

        System.Windows.Shapes.Shape copyShape = null;

        // コピー元の型に応じて、コピー処理を行う
        if(_shape is Rectangle rect)
        {
            copyShape = CopyElement.Element(rect); // Elementメソッドを使用してRectangleをコピー
        }
        else if(_shape is System.Windows.Shapes.Ellipse ellipse)
        {
            copyShape = CopyElement.Element(ellipse); // Elementメソッドを使用してEllipseをコピー
        }

        if(copyShape == null) return null;

        Canvas.SetLeft(copyShape, Canvas.GetLeft(_shape));
        Canvas.SetTop(copyShape, Canvas.GetTop(_shape));
        EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(_canvas, copyShape, index));
        return new EditItemShape(_canvas, new Point(), copyShape, isNew: false);
    }

    /// <summary>
    /// Runs at the start of a drag, after the base hit handling. It captures the current aspect
    /// ratio, then tests the corners in the order left-top, right-top, left-bottom, right-bottom.
    /// The first hit sets the drag mode and stores the opposite corner as the fixed point, so a
    /// 100x50 shape at (10,20) clicked on its right-bottom corner gives RightBottom with fixed
    /// point (10,20). Any other click selects Move, with the fixed point at the current left/top.
    /// </summary>
    public override void VisualHit(Point clickPosition)
    {
        base.VisualHit(clickPosition);
        OriginalAspectRatio = _shape.ActualWidth / _shape.ActualHeight;

        if(IsClicked(clickPosition, new Point(Canvas.GetLeft(_shape), Canvas.GetTop(_shape))))
        {
            _dragMode = DragMode.LeftTop;
            _fixedPoint.X = _shape.ActualWidth + Canvas.GetLeft(_shape);
            _fixedPoint.Y = _shape.ActualHeight + Canvas.GetTop(_shape);
        }
        else if(IsClicked(clickPosition, new Point(_shape.ActualWidth + Canvas.GetLeft(_shape), Canvas.GetTop(_shape))))
        {
            _dragMode = DragMode.RightTop;
            _fixedPoint.X = Canvas.GetLeft(_shape);
            _fixedPoint.Y = _shape.ActualHeight + Canvas.GetTop(_shape);
        }
        else if(IsClicked(clickPosition, new Point(Canvas.GetLeft(_shape), _shape.ActualHeight + Canvas.GetTop(_shape))))
        {
            _dragMode =DragMode.LeftBottom;
            _fixedPoint.X = _shape.ActualWidth + Canvas.GetLeft(_shape);
            _fixedPoint.Y = Canvas.GetTop(_shape);
        }
        else if(IsClicked(clickPosition, new Point(_shape.ActualWidth + Canvas.GetLeft(_shape), _shape.ActualHeight + Canvas.GetTop(_shape))))
        {
            _dragMode = DragMode.RightBottom;
            _fixedPoint.X = Canvas.GetLeft(_shape);
            _fixedPoint.Y = Canvas.GetTop(_shape);
        }
        else
        {
            _dragMode = DragMode.Move;
            _fixedPoint.X = Canvas.GetLeft(_shape);
            _fixedPoint.Y = Canvas.GetTop(_shape);
        }
    }
    /// <summary>
    /// Handles one pointer update: the point is clamped to the canvas and applied by Move, then
    /// DrawRange pulls the shape back inside if the result overflows.
    /// </summary>
    public override void Draw(Point currentPosition, bool isKeepAspect)
    {
        currentPosition = ClampToCanvas(currentPosition, _canvas.ActualWidth, _canvas.ActualHeight);
        Move(currentPosition, isKeepAspect);
        DrawRange();
    }

    /// <summary>
    /// Dispatches on the drag mode chosen by VisualHit. A mode that is not a new item, a move or a
    /// corner leaves the shape unchanged.
    /// </summary>
    void Move(Point currentPosition, bool isKeepAspect)
    {
        // 枠外へクリックした場合
        if (_dragMode == DragMode.NewItem)
        {
            DrawNewItem(currentPosition, isKeepAspect);
        }
        // 移動開始ポイントがShapeと重なっている場合（=移動する）
        else if(_dragMode.IsMove())
        {
            // ドラックした分だけずらす
            int left = (int)(currentPosition.X - _initPoint.X + _fixedPoint.X);
            // The new left/top is the start position plus the pointer's travel since the drag
            // began, truncated to int. Init (50,50), fixed (10,20) and pointer (60,45) give
            // (20,15).
            int top = (int)(currentPosition.Y - _initPoint.Y + _fixedPoint.Y);

            Canvas.SetLeft(_shape, left);
            Canvas.SetTop(_shape, top);
        }
        // 移動開始ポイントがShapeの四隅ならば（拡大縮小の場合）
        else if(_dragMode.IsCorner())
        {
            double left = Canvas.GetLeft(_shape);
            double top = Canvas.GetTop(_shape);

            // x and y are the pointer plus any remainder stored by DrawNewItem, truncated. The
            // following subtraction undoes the addition, so this branch leaves that remainder
            // unchanged.
            _moveCurrentPositionX += currentPosition.X;
            _moveCurrentPositionY += currentPosition.Y;

            int x = (int)_moveCurrentPositionX;
            int y = (int)_moveCurrentPositionY;


            _moveCurrentPositionX -= currentPosition.X;
            _moveCurrentPositionY -= currentPosition.Y;

            DragMode cornerType;
            double mouseX, mouseY;

            // The pointer's quadrant relative to the fixed corner decides which corner is being
            // dragged, so dragging past the fixed corner flips the box instead of giving a
            // negative size. Fixed point (10,20) and pointer (5,60) give LeftBottom with left 5,
            // top 20, width 5 and height 40.
            if (currentPosition.X >= _fixedPoint.X && currentPosition.Y >= _fixedPoint.Y)
            {
                cornerType = DragMode.RightBottom;
                mouseX = x;
                mouseY = y;
                left = _fixedPoint.X;
                top = _fixedPoint.Y;
            }
            else if (currentPosition.X >= _fixedPoint.X && currentPosition.Y < _fixedPoint.Y)
            {
                cornerType = DragMode.RightTop;
                mouseX = x;
                mouseY = y;
                left = _fixedPoint.X;
                top = mouseY;
            }
            else if (currentPosition.X < _fixedPoint.X && currentPosition.Y >= _fixedPoint.Y)
            {
                cornerType = DragMode.LeftBottom;
                mouseX = x;
                mouseY = y;
                left = mouseX;
                top = _fixedPoint.Y;
            }
            else
            {
                cornerType = DragMode.LeftTop;
                mouseX = x;
                left = mouseX;
                mouseY = y;
                top = mouseY;
            }

            double width = Math.Abs(mouseX - _fixedPoint.X);
            double height = Math.Abs(mouseY - _fixedPoint.Y);

            // Both helpers set the shape's Width/Height themselves and may adjust left/top through
            // the ref parameters, which are applied just below.
            if(isKeepAspect)
            {
                MoveKeepAspect(ref left, ref top, ref width, ref height, cornerType);
            }
            else
            {
                MoveNotKeepAspect(ref left, ref top, ref width, ref height, cornerType);
            }
            Canvas.SetLeft(_shape, left);
            Canvas.SetTop(_shape, top);
            UpdateLayout();
        }
    }

    /// <summary>
    /// Sizes a shape being drawn as the box between the drag origin _initPoint and the pointer,
    /// with the far edges trimmed to the canvas.
    /// </summary>
    public override void DrawNewItem(Point currentPosition, bool isKeepAspect)
    {
        // マウスの現在の位置を座標に変換します。
        Point clampedPosition = ClampToCanvas(currentPosition, _canvas.ActualWidth, _canvas.ActualHeight);

        // The pointer's fractional part is carried between calls in the _moveCurrentPosition
        // fields: a remainder of 0.3 plus pointer X 12.8 gives x 13 and leaves 0.1.
        _moveCurrentPositionX += clampedPosition.X;
        _moveCurrentPositionY += clampedPosition.Y;

        int x = (int)_moveCurrentPositionX;
        int y = (int)_moveCurrentPositionY;

        _moveCurrentPositionX -= x;
        _moveCurrentPositionY -= y;

        // ドラッグしている際の図形の調整
        double left = Math.Min(x, (int)_initPoint.X);
        // The box spans origin and pointer in either direction and is at least stroke-thickness
        // wide and high. Origin (100,100) and pointer (40,130) give left 40, top 100 and size
        // 60x30.
        double top = Math.Min(y, (int)_initPoint.Y);
        double width = Math.Max(Math.Abs(x - (int)_initPoint.X), _shape.StrokeThickness);
        double height = Math.Max(Math.Abs(y - (int)_initPoint.Y), _shape.StrokeThickness);

        // 図形のサイズと位置をcurrent_rectangleに使用する
        if(left + width > _canvas.ActualWidth)
        {
            // Trims to the canvas edge: left 790 with width 30 on an 800-wide canvas gives width
            // 10.
            width = _canvas.ActualWidth - left;
        }
        if(top + height > _canvas.ActualHeight)
        {
            height = _canvas.ActualHeight - top;
        }

        _shape.Width = width;
        _shape.Height = height;
        Canvas.SetLeft(_shape, left);
        Canvas.SetTop(_shape, top);
    }

    /// <summary>
    /// Applies the requested size with the stroke thickness as a floor. When a side is floored, the
    /// shape is re-anchored to the fixed corner: it ends there for left/top drags and starts there
    /// for right/bottom drags. LeftTop with fixed X 100, stroke 4 and requested width 2 gives width
    /// 4 and left 96.
    /// </summary>
    void MoveNotKeepAspect(ref double left, ref double top, ref double width, ref double height, DragMode cornerType)
    {
        _shape.Width = Math.Max(width, _shape.StrokeThickness);
        _shape.Height = Math.Max(height, _shape.StrokeThickness);

        if (width < _shape.StrokeThickness || height < _shape.StrokeThickness)
        {
            bool isLessThanWidth = width < _shape.StrokeThickness;
            bool isLessThanHeight = height < _shape.StrokeThickness;

            switch (cornerType)
            {
                case DragMode.LeftTop:
                    left = isLessThanWidth ? this._fixedPoint.X - _shape.StrokeThickness : left;
                    top = isLessThanHeight ? this._fixedPoint.Y - _shape.StrokeThickness : top;
                    break;
                case DragMode.LeftBottom:
                    left = isLessThanWidth ? this._fixedPoint.X - _shape.StrokeThickness : left;
                    top = isLessThanHeight ? this._fixedPoint.Y : top;
                    break;
                case DragMode.RightTop:
                    left = isLessThanWidth ? this._fixedPoint.X : left;
                    top = isLessThanHeight ? this._fixedPoint.Y - _shape.StrokeThickness : top;
                    break;
                case DragMode.RightBottom:
                    left = isLessThanWidth ? this._fixedPoint.X : left;
                    top = isLessThanHeight ? this._fixedPoint.Y : top;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Resizes while keeping OriginalAspectRatio (width divided by height). The larger of the two
    /// requested-to-current size ratios drives the change; it is applied to width when the ratio is
    /// at least 1 and to height otherwise. Ratio 2, current 100x50 and request 120x80 give scale
    /// 1.6, so the result is 160x80.
    /// </summary>
    void MoveKeepAspect(ref double left, ref double top, ref double width, ref double height, DragMode cornerType)
    {
        double stretchRate = OriginalAspectRatio;

        double newScaleRate = Math.Max(width / _shape.Width, height / _shape.Height);
        if (stretchRate >= 1)
        {
            width = _shape.Width * newScaleRate;
            height = width / stretchRate;
        }
        else
        {
            height = _shape.Height * newScaleRate;
            width = height * stretchRate;
        }

        // Floors the smaller side at the stroke thickness and keeps the ratio: ratio 2 and stroke
        // 4 turn a computed 6x3 into 8x4.
        if (width < _shape.StrokeThickness)
        {
            width = _shape.StrokeThickness;
            height = width / stretchRate;
        }
        if (height < _shape.StrokeThickness)
        {
            height = _shape.StrokeThickness;
            width = height * stretchRate;
        }

        (left, top) = CalculateShapeLeftTop(cornerType, width, height);

        // left/top come from CalculateShapeLeftTop for the dragged corner.
        // adjustWidth/adjustHeight are the parts of the box that stay on the canvas, so left -20
        // with width 160 leaves 140, and left 700 with width 160 on an 800-wide canvas leaves 100.
        double adjustWidth = width;
        double adjustHeight = height;
        var isLimitWidth = false;
        var isLimitHeight = false;

        if (left < 0)
        {
            adjustWidth = width + left;
            isLimitWidth = adjustWidth < width;
        }
        else if(left + width > _canvas.ActualWidth)
        {
            adjustWidth = _canvas.ActualWidth - left;
            isLimitWidth = width > adjustWidth;
        }

        if(top < 0)
        {
            adjustHeight = height + top;
            isLimitHeight = adjustHeight < height;
        }
        else if(top + height > _canvas.ActualHeight)
        {
            adjustHeight = _canvas.ActualHeight - top;
            isLimitHeight = height > adjustHeight;
        }

        // When an edge overflows, the box shrinks to the remaining space at the same ratio and is
        // re-anchored through CalculateShapeLeftTop. If both axes are limited, the width-driven
        // fit is used when its height fits the available height, and the height-driven fit
        // otherwise. With ratio 2 and only the width limited to 140, the box becomes 140x70.
        if(isLimitWidth || isLimitHeight)
        {
            double finalWidth = width;
            double finalHeight = height;

            if(isLimitWidth && isLimitHeight)
            {
                double heightWidth = Math.Max(_shape.StrokeThickness, adjustWidth) / stretchRate;
                double widthHeight = Math.Max(_shape.StrokeThickness, adjustHeight) * stretchRate;
                if(heightWidth <= Math.Max(_shape.StrokeThickness, adjustHeight))
                {
                    finalWidth = Math.Max(_shape.StrokeThickness, adjustWidth);
                    finalHeight = heightWidth;
                }
                else
                {
                    finalWidth = widthHeight;
                    finalHeight = Math.Max(_shape.StrokeThickness, adjustHeight);
                }
            }
            else if(isLimitWidth)
            {
                finalWidth = Math.Max(_shape.StrokeThickness, adjustWidth);
                finalHeight = finalWidth / stretchRate;
            }
            else if(isLimitHeight)
            {
                finalHeight = Math.Max(_shape.StrokeThickness, adjustHeight);
                finalWidth = finalHeight * stretchRate;
            }
            // The stroke-thickness floor is applied once more after fitting and takes precedence
            // over the canvas limit.
            finalWidth = Math.Max(finalWidth, _shape.StrokeThickness);
            finalHeight = Math.Max(finalHeight, _shape.StrokeThickness);
            width = finalWidth;
            height = finalHeight;

            (left, top) = CalculateShapeLeftTop(cornerType, width, height);
        }

        this._shape.Width = width;
        this._shape.Height = height;
    }

    /// <summary>
    /// Moves an overflowing shape back inside the canvas without resizing it, measured by its
    /// rendered size. An 800-wide canvas and a 100-wide shape at left 750 give left 700, and left
    /// -5 gives 0. Right/bottom overflow is checked before a negative left/top.
    /// </summary>
    public override void DrawRange()
    {
        double width = _shape.RenderSize.Width;
        double height = _shape.RenderSize.Height;
        double left = Canvas.GetLeft(_shape);
        double top = Canvas.GetTop(_shape);

        if (left + width > _canvas.ActualWidth)
        {
            Canvas.SetLeft(_shape, _canvas.ActualWidth - width);
        }
        else if(left < 0)
        {
            Canvas.SetLeft(_shape, 0);
        }

        if(top + height > _canvas.ActualHeight)
        {
            Canvas.SetTop(_shape, _canvas.ActualHeight - height);
        }
        else if(top < 0)
        {
            Canvas.SetTop(_shape, 0);
        }
    }

    /// <summary>
    /// Sets left from numeric input, clamped so the whole width stays in ValidMoveArea: with area
    /// 0..800 and width 100, an input of 750 becomes 700. No command is executed when the clamped
    /// value equals the current truncated left.
    /// </summary>
    public override void ProcessInputX(int newX)
    {
        newX = Math.Clamp(newX, ValidMoveArea.Left, ValidMoveArea.Right - (int)_shape.Width);
        if((int)Canvas.GetLeft(_shape) == newX) { return; }
        EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));
        Canvas.SetLeft(_shape, newX);
        UpdateLayout();
    }

    /// <summary>
    /// Same as ProcessInputX but for top, using the area's Top/Bottom and the shape height.
    /// </summary>
    public override void ProcessInputY(int newY)
    {
        newY = Math.Clamp(newY, ValidMoveArea.Top, ValidMoveArea.Bottom - (int)_shape.Height);
        if((int)Canvas.GetTop(_shape) == newY) { return; }
        EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));
        Canvas.SetTop(_shape, newY);
        UpdateLayout();
    }

    /// <summary>
    /// Width is capped to the space right of the shape, and the early return compares old and new
    /// widths after both are floored at the stroke thickness. With aspect kept, the height follows
    /// from the ratio and is capped to the space below; the width is then recomputed from it and
    /// rounded. Ratio 2, top 500 on a 600-high canvas and newW 300 give height 100 and width 200.
    /// </summary>
    public override void ProcessInputW(int newW, bool isKeepAspect)
    {
        var left = (int)Canvas.GetLeft(_shape);
        var maxWidth = (int)_canvas.ActualWidth - left;
        if(newW > maxWidth)
        {
            newW = maxWidth;
        }

        if(Math.Max(_shape.Width, _shape.StrokeThickness) == Math.Max(newW, _shape.StrokeThickness))
        {
            return;
        }
        EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));

        if(isKeepAspect)
        {
            double stretchRate = OriginalAspectRatio;

            double height = Math.Max(newW, _shape.StrokeThickness) / stretchRate;

            var top = (int)Canvas.GetTop(_shape);
            var maxHeight = (int)_canvas.ActualHeight - top;

            if(height > maxHeight)
            {
                height = maxHeight;
            }
            else
            {
                height = Math.Max(height, _shape.StrokeThickness);
            }

            newW = (int)Math.Round(height * stretchRate);

            _shape.Width = newW;
            _shape.Height = height;
        }
        else
        {
            _shape.Width = Math.Max(newW, _shape.StrokeThickness);
        }
        UpdateLayout();
    }

    /// <summary>
    /// Mirror of ProcessInputW for height. With aspect kept, the width follows from the ratio and
    /// is capped to the space right of the shape, then the height is recomputed and rounded. Ratio
    /// 2, left 700 on an 800-wide canvas and newH 80 give width 100 and height 50.
    /// </summary>
    public override void ProcessInputH(int newH, bool isKeepAspect)
    {
        var top = (int)Canvas.GetTop(_shape);
        var maxHeight = (int)_canvas.ActualHeight - top;
        if(newH > maxHeight)
        {
            newH = maxHeight;
        }

        if(Math.Max(_shape.Height, _shape.StrokeThickness) == Math.Max(newH, _shape.StrokeThickness))
        {
            return;
        }
        EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));

        if(isKeepAspect)
        {
            double stretchRate = OriginalAspectRatio;

            double width = Math.Max(newH, _shape.StrokeThickness) * stretchRate;

            var left = (int)Canvas.GetLeft(_shape);
            var maxWidth = (int)_canvas.ActualWidth - left;

            if(width > maxWidth)
            {
                width = maxWidth;
                newH = (int)Math.Round(width / stretchRate);
            }
            else
            {
                width = Math.Max(width, _shape.StrokeThickness);
                newH = (int)Math.Round(width / stretchRate);
            }
            _shape.Width = width;
            _shape.Height = newH;

        }
        else
        {
            _shape.Height = Math.Max(newH, _shape.StrokeThickness);
        }
        UpdateLayout();
    }

    /// <summary>
    /// Only two solid brushes of equal colour count as unchanged; any other pair of brushes always
    /// executes a command.
    /// </summary>
    public override void SetStrokeColor(Brush brush)
    {
        // 前と後の色が同じであれば、UndoStackとUpdateLayoutに登録しない
        if(_shape.Stroke is SolidColorBrush bef &&
            brush is SolidColorBrush aft &&
            bef.Color == aft.Color)
        {
            return;
        }
        EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));

        _shape.Stroke = brush;

        UpdateLayout();
    }

    /// <summary>
    /// Accepts only solid brushes. Alpha 0 means no fill: the current solid fill's opacity is
    /// saved, the fill is cleared and IsFill is reset, and nothing happens if there was no fill.
    /// Any other colour gets a new brush with savedFillOpacity, so removing and restoring a fill
    /// keeps its opacity.
    /// </summary>
    public void SetFillColor(Brush brush)
    {
        // 前と後の色が同じであれば、UndoStackとUpdateLayoutに登録しない
        if(!(brush is SolidColorBrush newBrush)) return;
        if(_shape.Fill is SolidColorBrush currentColor && currentColor.Color == newBrush.Color)
        {
            return;
        }

        // brush.Colorのアルファ値が0であれば塗りつぶしなしにする
        if(newBrush.Color.A == 0)
        {
            if(_shape.Fill == null) return;
            if(_shape.Fill is SolidColorBrush fillBrush)
            {
                savedFillOpacity = fillBrush.Opacity;
            }
            EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));
            _shape.Fill = null;
            IsFill = false;
            UpdateLayout();
        }
        else
        {
            EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));

            SolidColorBrush fillBrush = new SolidColorBrush(newBrush.Color)
            {
                Opacity = savedFillOpacity
            };
            _shape.Fill = fillBrush;
            IsFill=true;
            UpdateLayout();
        }
    }

    /// <summary>
    /// Always executes a command, even when the thickness is unchanged. Width/Height grow from the
    /// last rendered size to at least the new thickness, so a 3x3 shape given thickness 6 becomes
    /// 6x6.
    /// </summary>
    public override void SetStrokeThickness(double strokeThickness)
    {
        EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));

        _shape.StrokeThickness = strokeThickness;
        _shape.Width = Math.Max(_shape.ActualWidth, _shape.StrokeThickness);
        _shape.Height = Math.Max(_shape.ActualHeight, _shape.StrokeThickness);

        UpdateLayout();
    }

    /// <summary>
    /// Dash patterns are compared element by element, so an equal pattern held in a different
    /// collection counts as unchanged.
    /// </summary>
    public override void SetStrokeType(DoubleCollection strokeType)
    {
        // popupで選択した値を比較し、比較後前と後が同じであれば、UndoStackとUpdateLayoutに登録しない
        if(_shape.StrokeDashArray.SequenceEqual(strokeType)) return;

        EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));

        _shape.StrokeDashArray = strokeType;

        UpdateLayout();
    }

    /// <summary>
    /// Changes the Opacity of the existing stroke brush instead of replacing the brush, and
    /// executes a command every time.
    /// </summary>
    public override void SetStrokeOpacity(double opacity)
    {
        EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));

        _shape.Stroke.Opacity = opacity;

        UpdateLayout();
    }

    /// <summary>
    /// Without a fill, only the saved opacity is updated and no command runs; SetFillColor applies
    /// that value when a fill is set.
    /// </summary>
    public void SetFillOpacity(double opacity)
    {
        if(_shape.Fill == null)
        {
            savedFillOpacity = opacity;
            return;
        }

        EditManager.Instance.ExecuteCommand(new EditShapeCommand(this));

        _shape.Fill.Opacity = opacity;

        savedFillOpacity= opacity;

        UpdateLayout();
    }

    /// <summary>
    /// Re-reads the ratio from the rendered size; MoveKeepAspect and ProcessInputW/H scale by this
    /// value.
    /// </summary>
    public override void UpdateAspectRatio()
    {
        OriginalAspectRatio = _shape.ActualWidth / _shape.ActualHeight;
    }
    // ドラッグして範囲を調整する際にtrueにする
    public override bool IsDraggingToResize()
    {
        // Relies on the four corner modes being declared in DragMode as a contiguous run from
        // LeftTop to RightBottom.
        return DragMode.LeftTop <= _dragMode && _dragMode <= DragMode.RightBottom;
    }

    // Undo/Redo用の、コピー
    public override EditItem CloneRaw()
    {
        // Duplicate for undo/redo, made the same way as in Copy, except that no command is
        // executed and the original left/top become the initial point.
        if (!(_shape is Rectangle || _shape is System.Windows.Shapes.Ellipse)) return null;

        System.Windows.Shapes.Shape copyShape = null;

        // コピー元の型に応じて、コピー処理を行う
        if (_shape is Rectangle rect)
        {
            copyShape = CopyElement.Element(rect); // Elementメソッドを使用してRectangleをコピー
        }
        else if (_shape is System.Windows.Shapes.Ellipse ellipse)
        {
            copyShape = CopyElement.Element(ellipse); // Elementメソッドを使用してEllipseをコピー
        }

        if (copyShape == null) return null;

        Canvas.SetLeft(copyShape, Canvas.GetLeft(_shape));
        Canvas.SetTop(copyShape, Canvas.GetTop(_shape));

        return new EditItemShape(_canvas, new Point(Canvas.GetLeft(_shape), Canvas.GetTop(_shape)), copyShape,false);
    }
}
