/*
 * Lets the user edit a WPF Line whose geometry lives entirely in X1, Y1, X2 and Y2, so moving it
 * shifts both endpoints and no Canvas position is used. VisualHit decides whether a drag moves the
 * start point, the end point or the whole line, and remembers which endpoint stays put. Draw then
 * clamps the cursor to the canvas, Move applies the change, and DrawRange shifts the line back
 * inside the canvas. Move and DrawRange share the snapshot fields and the base-class accumulators,
 * which carry fractional pixels between calls so coordinates are written as whole numbers. Numeric
 * fields and stroke setters run an EditLineCommand through EditManager before changing the line,
 * some of them only when the value actually differs.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Imaging;
using DrawingRectangle = System.Drawing.Rectangle;
using Cursor = System.Windows.Input.Cursor;
using Cursors = System.Windows.Input.Cursors;

namespace CustomGridLineEditor.EditItems
{
    public class EditItemLine: EditItem
    {
        readonly Line _line;
        /// <summary>
        /// Endpoint values captured at the start of each Move call. DrawRange measures its clamping
        /// shift against them, so Move must run first within a Draw.
        /// </summary>
        private double _originalLineX1;
        private double _originalLineY1;
        private double _originalLineX2;
        private double _originalLineY2;
        /// <summary>
        /// The endpoint that stays put while the other end is dragged; it is (0,0) when neither end
        /// was hit.
        /// </summary>
        private Point _fixedEndPoint;

        public EditItemLine(Canvas canvas, Point initPoint, Line line, bool isNew = true) : base(canvas, initPoint, isNew)
        {
            _line = line;
            _fixedEndPoint = new Point(0, 0);
        }

        public override UIElement Element => _line;

        /// <summary>
        /// Floored bounding box of the two endpoints, whichever way the line runs:
        /// (30.5,80)-(10,20) gives X 10, Y 20, Width 20, Height 60.
        /// </summary>
        public override DrawingRectangle CurrentRect => new
            DrawingRectangle((int)Math.Floor(Math.Min(_line.X1, _line.X2)), (int)Math.Floor(Math.Min(_line.Y1, _line.Y2)),
                (int)Math.Floor(Math.Abs(_line.X2 - _line.X1)), (int)Math.Floor(Math.Abs(_line.Y2 - _line.Y1)));

        public override ICommand CreateEditCommand()
        {
            return new EditLineCommand(_line);
        }

        /// <summary>
        /// Uses the bounds of the rendered visual, which include the stroke, unlike CurrentRect.
        /// </summary>
        public override Rect SelectRectPosition
        {
            get => VisualTreeHelper.GetDescendantBounds(_line);
        }
        public override string LayerName => CommonFunction.GetLocalizeResource("Edit_Layer_Line");
        public override ImageSource LayerImage => new BitmapImage(new Uri(@"Images/ic_drawItem_stroke_off.png", UriKind.Relative));
        /// <summary>
        /// Valid while the endpoints differ; a zero-length line is not valid.
        /// </summary>
        public override bool IsValid => _line.X1 != _line.X2 || _line.Y1 != _line.Y2 ;
        /// <summary>
        /// The stroke thickness truncated to an integer, e.g. 2.5 gives 2.
        /// </summary>
        public override int MinSize => (int)_line.StrokeThickness ;

        protected override void MoveUp(double offset)
        {
            _line.Y1 = _line.Y1 - offset;
            _line.Y2 = _line.Y2 - offset;
        }

        protected override void MoveDown(double offset)
        {
            _line.Y1 = _line.Y1 + offset;
            _line.Y2 = _line.Y2 + offset;
        }

        protected override void MoveLeft(double offset)
        {
            _line.X1 = _line.X1 - offset;
            _line.X2 = _line.X2 - offset;
        }

        protected override void MoveRight(double offset)
        {
            _line.X1 = _line.X1 + offset;
            _line.X2 = _line.X2 + offset;
        }

        protected override void MoveCenter()
        {
            Point offset = GetCenteringOffset();
            _line.X1 += offset.X;
            _line.X2 += offset.X;
            _line.Y1 += offset.Y;
            _line.Y2 += offset.Y;
        }

        /// <summary>
        /// Offset that moves the line's midpoint onto the canvas centre: (0,0)-(100,50) on an
        /// 800x600 canvas has midpoint (50,25) and gets an offset of (350,275).
        /// </summary>
        protected override Point GetCenteringOffset()
        {
            double centerX = (_line.X1 + _line.X2) / 2;
            double centerY = (_line.Y1 + _line.Y2) / 2;
            double canvasCenterX = _canvas.ActualWidth / 2;
            double canvasCenterY = _canvas.ActualHeight / 2;
            return new Point(canvasCenterX - centerX, canvasCenterY - centerY);
        }

        /// <summary>
        /// The endpoints are copied with the element, so no position needs setting. The copy goes
        /// through DrawAllShapeCommand with the optional index, while CloneRaw skips that command.
        /// </summary>
        public override EditItem Copy(int? index = null)
        {
            Line copyLine = CopyElement.Element(_line);
            EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(_canvas, copyLine, index));
            return new EditItemLine(_canvas, new Point(), copyLine, isNew: false);
        }

        /// <summary>
        /// The end point is tested before the start, so when both ends match the click, the end
        /// wins. Either hit stores the opposite end in _fixedEndPoint; otherwise the mode becomes
        /// None.
        /// </summary>
        public override void VisualHit(Point clickPosition)
        {
            base.VisualHit(clickPosition);
            if (IsClicked(clickPosition, new Point(_line.X2, _line.Y2), 10))
            {
                _dragMode = DragMode.End;
                _fixedEndPoint.X = _line.X1;
                _fixedEndPoint.Y = _line.Y1;
            }
            else if (IsClicked(clickPosition, new Point(_line.X1, _line.Y1), 10))
            {
                _dragMode = DragMode.Start;
                _fixedEndPoint.X = _line.X2;
                _fixedEndPoint.Y = _line.Y2;
            }
            else
            {
                _dragMode = DragMode.None;
                _fixedEndPoint = new Point(0, 0);
            }
        }

        public override void Draw(Point currentPosition, bool isKeepAspect)
        {
            // The cursor is clamped to the canvas before Move. DrawRange runs afterwards, while
            // the snapshot Move just took is still current.
            currentPosition = ClampToCanvas(currentPosition, _canvas.ActualWidth, _canvas.ActualHeight);
            Move(currentPosition, isKeepAspect);
            DrawRange();
        }

        void Move(Point currentPosition, bool isKeepAspect)
        {
            _originalLineX1 = _line.X1;
            _originalLineY1 = _line.Y1;
            _originalLineX2 = _line.X2;
            _originalLineY2 = _line.Y2;

            // The distance since the previous call and the cursor position each add their leftover
            // fraction before truncation toward zero, and only the whole part is used. For
            // example, a leftover of 0.6 plus a step of 0.5 gives x = 1 and keeps 0.1, so slow
            // sub-pixel motion still adds up.
            _mouseMoveDistanceX += currentPosition.X - _initPoint.X;
            _mouseMoveDistanceY += currentPosition.Y - _initPoint.Y;
            _moveCurrentPositionX += currentPosition.X;
            _moveCurrentPositionY += currentPosition.Y;
            int x = (int)_mouseMoveDistanceX;
            int y = (int)_mouseMoveDistanceY;
            int curX = (int)_moveCurrentPositionX;
            int curY = (int)_moveCurrentPositionY;
            _mouseMoveDistanceX -= x;
            _mouseMoveDistanceY -= y;
            // Subtracting the cursor rather than curX returns _moveCurrentPosition* to its earlier
            // leftover, so the position fraction is only settled later, in DrawRange.
            _moveCurrentPositionX -= currentPosition.X;
            _moveCurrentPositionY -= currentPosition.Y;

            // The line's current orientation, not the cursor's, decides how isKeepAspect snaps an
            // endpoint drag.
            var startEndDeltaAbsX = Math.Abs(_line.X2 - _line.X1);
            var startEndDeltaAbsY = Math.Abs(_line.Y2 - _line.Y1);

            if (_dragMode.IsLineEnd())
            {
                _line.X1 = _fixedEndPoint.X;
                _line.Y1 = _fixedEndPoint.Y;
                // With isKeepAspect, the dragged end keeps the line horizontal or vertical,
                // whichever extent is larger. For example, (0,0)-(100,20) stays horizontal, so
                // only X2 follows the cursor and Y2 is set to Y1. Equal extents snap vertical.
                if (isKeepAspect)
                {
                    if (Math.Abs(startEndDeltaAbsX) > Math.Abs(startEndDeltaAbsY))
                    {
                        _line.X2 = curX;
                        _line.Y2 = _line.Y1;
                    }
                    else
                    {
                        _line.X2 = _line.X1;
                        _line.Y2 = curY;
                    }
                }
                else
                {
                    _line.X2 = curX;
                    _line.Y2 = curY;
                }
            }
            else if (_dragMode.IsLineStart())
            {
                _line.X2 = _fixedEndPoint.X;
                _line.Y2 = _fixedEndPoint.Y;

                // Same snapping as for the end point, applied to the start against the fixed end.
                if (isKeepAspect)
                {
                    if (Math.Abs(startEndDeltaAbsX) > Math.Abs(startEndDeltaAbsY))
                    {
                        _line.X1 = curX;
                        _line.Y1 = _line.Y2;
                    }
                    else
                    {
                        _line.X1 = _line.X2;
                        _line.Y1 = curY;
                    }
                }
                else
                {
                    _line.X1 = curX;
                    _line.Y1 = curY;
                }
            }
            else if (_dragMode.IsMove())
            {
                // A whole-line move shifts both endpoints from the snapshot by the integer step x,
                // y.
                _line.X1 = _originalLineX1 + x;
                _line.Y1 = _originalLineY1 + y;
                _line.X2 = _originalLineX2 + x;
                _line.Y2 = _originalLineY2 + y;
            }
            else
            {
                // Any other mode shifts both ends by the same integer step.
                _line.X1 += x;
                _line.Y1 += y;
                _line.X2 += x;
                _line.Y2 += y;
            }

            // Each call measures from the previous cursor position, so the steps are incremental
            // rather than measured from the start of the drag.
            _initPoint = currentPosition;
        }

        /// <summary>
        /// Extends a new line from X1,Y1. With isKeepAspect it snaps by the cursor's own travel
        /// from _initPoint: start (100,100) and cursor (150,120) give an end of (150,100), and a
        /// tie snaps vertical.
        /// </summary>
        public override void DrawNewItem(Point currentPosition, bool isKeepAspect)
        {
            currentPosition = ClampToCanvas(currentPosition, _canvas.ActualWidth, _canvas.ActualHeight);

            if (isKeepAspect)
            {
                double deltaX = currentPosition.X - _initPoint.X;
                double deltaY = currentPosition.Y - _initPoint.Y;

                if (Math.Abs(deltaX) > Math.Abs(deltaY))
                {
                    _line.X2 = currentPosition.X;
                    _line.Y2 = _line.Y1;
                }
                else
                {
                    _line.X2 = _line.X1;
                    _line.Y2 = currentPosition.Y;
                }
            }
            else
            {
                _line.X2 = currentPosition.X;
                _line.Y2 = currentPosition.Y;
            }
        }

        /// <summary>
        /// Shifts the line so it lies inside the canvas while keeping its delta. Start is checked
        /// before end, so when the line is wider than the canvas the end edge wins: on an 800-wide
        /// canvas, X 750 to 850 becomes 700 to 800.
        /// </summary>
        public override void DrawRange()
        {
            double startX = _line.X1;
            double endX = _line.X2;
            double startY = _line.Y1;
            double endY = _line.Y2;
            double deltaX = endX - startX;
            double deltaY = endY - startY;

            if (startX < 0)
            {
                startX = 0;
                endX = startX + deltaX;
            }
            else if (startX > _canvas.ActualWidth)
            {
                startX = _canvas.ActualWidth;
                endX = startX + deltaX;
            }

            if (startY < 0)
            {
                startY = 0;
                endY = startY + deltaY;
            }
            else if (startY > _canvas.ActualHeight)
            {
                startY = _canvas.ActualHeight;
                endY = startY + deltaY;
            }

            if (endX < 0)
            {
                endX = 0;
                startX = endX - deltaX;
            }
            else if (endX > _canvas.ActualWidth)
            {
                endX = _canvas.ActualWidth;
                startX = endX - deltaX;
            }

            if (endY < 0)
            {
                endY = 0;
                startY = endY - deltaY;
            }
            else if (endY > _canvas.ActualHeight)
            {
                endY = _canvas.ActualHeight;
                startY = endY - deltaY;
            }

            // The clamped shift from the snapshot goes through the same fractional accumulators as
            // in Move. The line is then rewritten from whole-number results: only X2,Y2 in end
            // mode, only X1,Y1 in start mode, and otherwise both ends from the snapshot.
            if (_dragMode.IsLineEnd())
            {
                _mouseMoveDistanceX += endX - _originalLineX2;
                _mouseMoveDistanceY += endY - _originalLineY2;
                _moveCurrentPositionX += endX;
                _moveCurrentPositionY += endY;
            }
            else
            {
                _mouseMoveDistanceX += startX - _originalLineX1;
                _mouseMoveDistanceY += startY - _originalLineY1;
                _moveCurrentPositionX += startX;
                _moveCurrentPositionY += startY;
            }

            int x = (int)_mouseMoveDistanceX;
            int y = (int)_mouseMoveDistanceY;
            int curX = (int)_moveCurrentPositionX;
            int curY = (int)_moveCurrentPositionY;
            _mouseMoveDistanceX -= x;
            _mouseMoveDistanceY -= y;
            // Unlike in Move, the integer part is removed here, which leaves only the fraction for
            // the next call.
            _moveCurrentPositionX -= curX;
            _moveCurrentPositionY -= curY;

            if (_dragMode.IsLineEnd())
            {
                _line.X2 = curX;
                _line.Y2 = curY;
            }
            else if (_dragMode.IsLineStart())
            {
                _line.X1 = curX;
                _line.Y1 = curY;
            }
            else
            {
                _line.X1 = _originalLineX1 + x;
                _line.Y1 = _originalLineY1 + y;
                _line.X2 = _originalLineX2 + x;
                _line.Y2 = _originalLineY2 + y;
            }

            UpdateLayout();
        }

        /// <summary>
        /// Sets only the start X, clamped to ValidMoveArea. A value equal to the truncated current
        /// X runs no command. The command runs before the change, while the line still holds its
        /// old coordinates.
        /// </summary>
        public override void ProcessInputX(int newX)
        {
            newX = Math.Clamp(newX, ValidMoveArea.Left, ValidMoveArea.Right);
            if ((int)_line.X1 == newX)
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditLineCommand(_line));
            _line.X1 = newX;
            UpdateLayout();
        }

        /// <summary>
        /// End-point counterpart of ProcessInputX, writing X2 instead of X1.
        /// </summary>
        public void ProcessInputEndPositionX(int newX)
        {
            newX = Math.Clamp(newX, ValidMoveArea.Left, ValidMoveArea.Right);
            if ((int)_line.X2 == newX)
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditLineCommand(_line));
            _line.X2 = newX;
            UpdateLayout();
        }

        public override void ProcessInputY(int newY)
        {
            newY = Math.Clamp(newY, ValidMoveArea.Top, ValidMoveArea.Bottom);
            if ((int)_line.Y1 == newY)
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditLineCommand(_line));
            _line.Y1 = newY;
            UpdateLayout();
        }

        public void ProcessInputEndPositionY(int newY)
        {
            newY = Math.Clamp(newY, ValidMoveArea.Top, ValidMoveArea.Bottom);
            if ((int)_line.Y2 == newY)
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditLineCommand(_line));
            _line.Y2 = newY;
            UpdateLayout();
        }

        public override void ProcessInputW(int newW, bool isKeepAspect)
        {
            // 処理なし
        }

        public override void ProcessInputH(int newH, bool isKeepAspect)
        {
            // 処理なし
        }

        /// <summary>
        /// Skips the command only when both brushes are SolidColorBrush with the same colour; any
        /// other brush kind always runs one.
        /// </summary>
        public override void SetStrokeColor(Brush brush)
        {
            if (_line.Stroke is SolidColorBrush bef && brush is SolidColorBrush aft && bef.Color == aft.Color)
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditLineCommand(_line));
            _line.Stroke = brush;
            UpdateLayout();
        }

        /// <summary>
        /// Runs a command on every call, even when the thickness is unchanged.
        /// </summary>
        public override void SetStrokeThickness(double strokeThickness)
        {
            EditManager.Instance.ExecuteCommand(new EditLineCommand(_line));
            _line.StrokeThickness = strokeThickness;
            UpdateLayout();
        }

        /// <summary>
        /// Compares the dash values element by element, so a new collection with the same values
        /// runs no command.
        /// </summary>
        public override void SetStrokeType(DoubleCollection strokeType)
        {
            if (_line.StrokeDashArray.SequenceEqual(strokeType))
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditLineCommand(_line));
            _line.StrokeDashArray = strokeType;
            UpdateLayout();
        }

        /// <summary>
        /// Runs a command on every call, even when the opacity is unchanged.
        /// </summary>
        public override void SetStrokeOpacity(double opacity)
        {
            EditManager.Instance.ExecuteCommand(new EditLineCommand(_line));
            _line.Opacity = opacity;
            UpdateLayout();
        }

        public override void UpdateAspectRatio()
        {
            // 処理なし
        }

        /// <summary>
        /// Only endpoint drags count as resizing; moving the whole line does not.
        /// </summary>
        public override bool IsDraggingToResize()
        {
            return _dragMode == DragMode.Start || _dragMode == DragMode.End;
        }

        /// <summary>
        /// マウスのカーソル
        /// </summary>
        public override Cursor GetCursor(Point mousePosition)
        {
            Cursor cursor = Cursors.Arrow;

            // Near either endpoint, the resize cursor follows the line's slope on screen, where Y
            // grows downward. (0,100)-(100,0) gives a negative product and the NE-SW cursor, while
            // horizontal or vertical lines give zero and the NW-SE cursor. Anywhere else shows the
            // move cursor.
            if (IsClicked(mousePosition, new Point(_line.X2, _line.Y2), 10) || IsClicked(mousePosition, new Point(_line.X1, _line.Y1), 10))
            {
                if ((_line.X2 - _line.X1) * (_line.Y2 - _line.Y1) < 0)
                {
                    cursor = Cursors.SizeNESW;
                }
                else
                {
                    cursor = Cursors.SizeNWSE;
                }
            }
            else
            {
                cursor = Cursors.SizeAll;
            }

            return cursor;
        }

        public override EditItem CloneRaw()
        {
            Line copyLine = CopyElement.Element(_line);
            return new EditItemLine(_canvas, new Point(0, 0), copyLine, isNew: false);
        }
    }
}
