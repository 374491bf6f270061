/*
 * Base class for shapes that the user draws, resizes, moves and restyles on a WPF Canvas.
 * Subclasses supply geometry, drawing and the per-direction move steps. The base class holds the
 * shared drag state and handles arrow-key nudging, centering and cursor choice. A mouse edit runs
 * CanvasMouseDown, which resets the move counters, then Draw or DrawNewItem while dragging, then
 * CanvasMouseUp, which sets the drag mode back to None. Keyboard moves and centering send an edit
 * command to EditManager.Instance before changing the shape, except for auto-repeated keys.
 * DragModeExtensions gives named tests over the drag mode.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CustomGridLineEditor.EditItems
{
    public abstract class EditItem
    {
        /// <summary>
        /// The four corner values pair with CalculateShapeLeftTop, Start and End are the values
        /// IsLineStart and IsLineEnd test for, and every value other than None counts as dragging.
        /// </summary>
        public enum DragMode
        {
            None,
            NewItem,
            LeftTop,
            RightTop,
            LeftBottom,
            RightBottom,
            Move,
            Start,
            End
        }

        protected readonly Canvas _canvas;
        protected DragMode _dragMode = DragMode.None;

        /// <summary>
        /// Only reset here in CanvasMouseDown; subclasses read and update them during a drag.
        /// </summary>
        protected double _mouseMoveDistanceX;
        protected double _mouseMoveDistanceY;

        protected double _moveCurrentPositionX;
        protected double _moveCurrentPositionY;


        /// <summary>
        /// Set by the constructor and by VisualHit, and exposed as InitMousePosition.
        /// </summary>
        protected System.Windows.Point _initPoint = new System.Windows.Point(0, 0); //(X,Y)
        /// <summary>
        /// The corner that stays put during a corner drag; CalculateShapeLeftTop measures the new
        /// top-left back from it.
        /// </summary>
        protected System.Windows.Point _fixedPoint = new System.Windows.Point(0, 0);

        public double OriginalAspectRatio { get; set; } = 1;

        public abstract UIElement Element { get; }
        public abstract System.Drawing.Rectangle CurrentRect { get; }

        public abstract Rect SelectRectPosition { get; }
        public abstract EditItem Copy(int? index = null);
        public abstract string LayerName { get; }

        public abstract ImageSource LayerImage { get; }
        public abstract bool IsValid { get; }
        public abstract int MinSize { get; }

        public abstract void Draw(System.Windows.Point currentPosition, bool isKeepAspect);

        public abstract void DrawRange();

        public abstract void DrawNewItem(System.Windows.Point currentPosition, bool isKeepAspect);

        public abstract void ProcessInputX(int newX);

        public abstract void ProcessInputY(int newY);

        public abstract void ProcessInputW(int newW, bool isKeepAspect);

        public abstract void ProcessInputH(int newH, bool isKeepAspect);

        public abstract void SetStrokeColor(Brush brush);

        public abstract void SetStrokeThickness(double strokeThickness);

        public abstract void SetStrokeType(DoubleCollection strokeType);

        public abstract void SetStrokeOpacity(double opacity);

        public abstract void UpdateAspectRatio();

        public abstract ICommand CreateEditCommand();

        protected abstract void MoveUp(double offset);

        protected abstract void MoveDown(double offset);

        protected abstract void MoveLeft(double offset);

        protected abstract void MoveRight(double offset);

        protected abstract void MoveCenter();
        public abstract EditItem CloneRaw();

        public abstract bool IsDraggingToResize();

        /// <summary>
        /// A new item starts in NewItem mode, so its first drag creates the shape instead of
        /// editing an existing one.
        /// </summary>
        public EditItem(Canvas canvas, System.Windows.Point initPoint, bool isNew)
        {
            _canvas = canvas;
            _initPoint = initPoint;

            if (isNew)
                _dragMode = DragMode.NewItem;
        }

        /// <summary>
        /// The canvas's current size cut to whole pixels with its origin at 0,0; Move refuses any
        /// arrow step that would leave it.
        /// </summary>
        public virtual System.Drawing.Rectangle ValidMoveArea
            => new(0, 0, (int)_canvas.ActualWidth, (int)_canvas.ActualHeight);

        public bool IsKeepAspect { get; set; } = false;
        public virtual void VisualHit(System.Windows.Point clickPosition)
            => _initPoint = clickPosition;

        public virtual void CanvasMouseDown()
        {
            _mouseMoveDistanceX = 0;
            _mouseMoveDistanceY = 0;
            _moveCurrentPositionX = 0;
            _moveCurrentPositionY = 0;
        }

        public virtual void CanvasMouseUp(bool isKeepAspect = false)
        {
            _dragMode = DragMode.None;
        }

        public System.Windows.Point InitMousePosition
            => _initPoint;

        /// <summary>
        /// Each arrow key first checks that the whole step keeps CurrentRect inside ValidMoveArea,
        /// and otherwise does nothing: with Top at 3 and offset 5, 0 &gt; -2 holds, so Up is
        /// ignored rather than moving only partway to the edge.
        /// </summary>
        public void Move(System.Windows.Input.KeyEventArgs e, double offset)
        {
            switch (e.Key)
            {
                case Key.Up:
                    if (ValidMoveArea.Top > CurrentRect.Top - offset)
                        break;

                    // History is added before the shape moves, and only for a step that will
                    // really happen.
                    AddEditHistory(e.IsRepeat);
                    MoveUp(offset);
                    break;

                case Key.Down:
                    if (ValidMoveArea.Bottom < CurrentRect.Bottom + offset)
                        break;

                    AddEditHistory(e.IsRepeat);
                    MoveDown(offset);
                    break;

                case Key.Left:
                    if (ValidMoveArea.Left > CurrentRect.Left - offset)
                        break;

                    AddEditHistory(e.IsRepeat);
                    MoveLeft(offset);
                    break;

                case Key.Right:
                    if (ValidMoveArea.Right < CurrentRect.Right + offset)
                        break;

                    AddEditHistory(e.IsRepeat);
                    MoveRight(offset);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Skips both history and moving when the shape is already within one pixel of center on
        /// both axes; an offset of (0.4, -0.7) returns at once, so no empty undo step is recorded.
        /// </summary>
        public void Centering(bool isRepeat)
        {
            var offset = GetCenteringOffset();
            if (Math.Abs(offset.X) < 1 && Math.Abs(offset.Y) < 1)
                return;

            AddEditHistory(isRepeat);
            MoveCenter();
        }

        /// <summary>
        /// Canvas center minus the center of SelectRectPosition. For an 800x600 canvas and a
        /// 200x100 rectangle at (100,50): (400,300) minus (200,100) gives an offset of (200,200).
        /// </summary>
        protected virtual System.Windows.Point GetCenteringOffset()
        {
            var rect = SelectRectPosition;

            var center = new System.Windows.Point(_canvas.ActualWidth / 2, _canvas.ActualHeight / 2);
            var rectCenter = new System.Windows.Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);

            return new System.Windows.Point(center.X - rectCenter.X, center.Y - rectCenter.Y);
        }

        public void UpdateLayout() => Element.UpdateLayout();

        /// <summary>
        /// A held key sends one command on its first press only, so a long nudge becomes a single
        /// history entry.
        /// </summary>
        private void AddEditHistory(bool isRepeat)
        {
            if (isRepeat)
                return;

            EditManager.Instance.ExecuteCommand(CreateEditCommand());
        }

        /// <summary>
        /// Builds the top-left from _fixedPoint and the new size, with the fixed point as the
        /// corner opposite the dragged one. With a fixed point of (100,100) and a size of 30x20,
        /// LeftTop gives (70,80) and RightBottom gives (100,100). Any mode that isn't a corner
        /// returns (0,0).
        /// </summary>
        protected (double X, double Y) CalculateShapeLeftTop(DragMode dragMode, double width, double height)
        {
            double shapeLeft = 0;
            double shapeTop = 0;
            switch (dragMode)
            {
                case DragMode.LeftTop:
                    shapeLeft = _fixedPoint.X - width;
                    shapeTop = _fixedPoint.Y - height;
                    break;
                case DragMode.LeftBottom:
                    shapeLeft = _fixedPoint.X - width;
                    shapeTop = _fixedPoint.Y;
                    break;
                case DragMode.RightTop:
                    shapeLeft = _fixedPoint.X;
                    shapeTop = _fixedPoint.Y - height;
                    break;
                case DragMode.RightBottom:
                    shapeLeft = _fixedPoint.X;
                    shapeTop = _fixedPoint.Y;
                    break;
            }
            return (shapeLeft, shapeTop);
        }

        /// <summary>
        /// Limits each coordinate to the range 0 to the given size: (-5, 700) on an 800x600 canvas
        /// becomes (0, 600).
        /// </summary>
        protected System.Windows.Point ClampToCanvas(System.Windows.Point position, double canvasWidth, double canvasHeight)
        {
            double clampedX = Math.Max(0, Math.Min(position.X, canvasWidth));
            double clampedY = Math.Max(0, Math.Min(position.Y, canvasHeight));

            return new System.Windows.Point(clampedX, clampedY);
        }

        /// <summary>
        /// Both axis distances must be strictly under the tolerance, so the hit area is a square
        /// 2×tolerance wide around the point, not a circle.
        /// </summary>
        protected static bool IsClicked(System.Windows.Point clickPosition, System.Windows.Point point, double tolerance = 10)
        {
            return Math.Abs(clickPosition.X - point.X) < tolerance &&
                   Math.Abs(clickPosition.Y - point.Y) < tolerance;
        }

        public virtual Cursor GetCursor(System.Windows.Point mousePosition)
        {
            return GetCursorOnRectangle(mousePosition, CurrentRect.X, CurrentRect.Y, CurrentRect.Width, CurrentRect.Height);
        }

        /// <summary>
        /// Corners are tested in the order top-left, top-right, bottom-left, bottom-right, each
        /// with a 10-pixel tolerance, and the first match wins; on a rectangle narrower than 20
        /// pixels, top-left wins over top-right. Every other position, including points outside the
        /// rectangle, gets SizeAll.
        /// </summary>
        protected Cursor GetCursorOnRectangle(System.Windows.Point mousePosition, double left, double top, double width, double height)
        {
            Cursor cursor = Cursors.Arrow;
            System.Windows.Point topLeft = new System.Windows.Point(left, top);
            System.Windows.Point topRight = new System.Windows.Point(left + width, top);
            System.Windows.Point bottomLeft = new System.Windows.Point(left, top + height);
            System.Windows.Point bottomRight = new System.Windows.Point(left + width, top + height);

            if (IsClicked(mousePosition, topLeft, 10))
            {
                cursor = Cursors.SizeNWSE;
            }
            else if (IsClicked(mousePosition, topRight, 10))
            {
                cursor = Cursors.SizeNESW;
            }
            else if (IsClicked(mousePosition, bottomLeft, 10))
            {
                cursor = Cursors.SizeNESW;
            }
            else if (IsClicked(mousePosition, bottomRight, 10))
            {
                cursor = Cursors.SizeNWSE;
            }
            else
            {
                cursor = Cursors.SizeAll;
            }
            return cursor;
        }
    }

    /// <summary>
    /// Named tests over EditItem.DragMode, so callers don't compare enum values directly.
    /// </summary>
    public static class DragModeExtensions
    {
        public static bool IsCorner(this EditItem.DragMode mode)
        {
            return mode == EditItem.DragMode.LeftTop ||
                   mode == EditItem.DragMode.RightTop ||
                   mode == EditItem.DragMode.LeftBottom ||
                   mode == EditItem.DragMode.RightBottom;
        }

        public static bool IsMove(this EditItem.DragMode mode)
        {
            return mode == EditItem.DragMode.Move;
        }

        public static bool IsLineStart(this EditItem.DragMode mode)
        {
            return mode == EditItem.DragMode.Start;
        }

        public static bool IsLineEnd(this EditItem.DragMode mode)
        {
            return mode == EditItem.DragMode.End;
        }

        /// <summary>
        /// True for NewItem, Move, Start, End and all four corners; only None counts as idle.
        /// </summary>
        public static bool IsDragging(this EditItem.DragMode mode)
        {
            return mode != EditItem.DragMode.None;
        }

        public static bool IsNewItem(this EditItem.DragMode mode)
        {
            return mode == EditItem.DragMode.NewItem;
        }

    }
}
