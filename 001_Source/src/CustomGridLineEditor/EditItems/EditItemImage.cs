/*
 * Lets the user move and resize a WPF Image on a Canvas. The position lives in the Canvas.Left and
 * Canvas.Top attached properties, and the size lives in the image's Width and Height. A drag
 * starts with VisualHit, which picks either a corner-resize mode or a move mode and records a
 * fixed point. Draw then moves or resizes the image from that point, and DrawRange pulls the
 * position back into ValidMoveArea. Resizing ties the two sides together through
 * OriginalAspectRatio (height divided by width), which the constructor captures through
 * UpdateAspectRatio. Numeric X/Y/W/H input runs an EditImageCommand through EditManager before the
 * image changes, and runs none when the value would not change anything.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;
using DrawingRectangle = System.Drawing.Rectangle;
using System.Windows.Media;

namespace CustomGridLineEditor.EditItems
{
    public class EditItemImage: EditItem
    {
        readonly Image _image;
        /// <summary>
        /// The aspect ratio is read from the image's Width and Height here, so they should be set
        /// before construction; a zero side gives a ratio of 1.
        /// </summary>
        public EditItemImage(Canvas canvas, Image image) : base(canvas, new Point(0, 0), false)
        {
            _image = image;
            UpdateAspectRatio();
        }

        public override UIElement Element => _image;
        public Image Image => _image;
        /// <summary>
        /// Builds an integer box by flooring the double position and size, e.g. left 10.7 and width
        /// 99.9 give X 10 and Width 99. The Move* methods start from this box, so nudging the image
        /// also drops any fraction.
        /// </summary>
        public override DrawingRectangle CurrentRect => new DrawingRectangle(
            (int)Math.Floor(Canvas.GetLeft(_image)),
            (int)Math.Floor(Canvas.GetTop(_image)),
            (int)Math.Floor(_image.Width),
            (int)Math.Floor(_image.Height));
        /// <summary>
        /// Lets the image sit up to 1000 beyond each canvas edge. The rectangle starts at
        /// (-1000,-1000) and its width adds the image width, so Right minus the image width equals
        /// canvas width + 1000. With an 800-wide canvas and a 100-wide image, Right is 1900 and the
        /// largest left that Move and ProcessInputX allow is 1800.
        /// </summary>
        public override DrawingRectangle ValidMoveArea
            => new DrawingRectangle(
                -1000,
                -1000,
                (int)_canvas.ActualWidth + 1000 + 1000 + (int)_image.Width,
                (int)_canvas.ActualHeight + 1000 + 1000 + (int)_image.Height);
        public override ICommand CreateEditCommand()
        {
            return new EditImageCommand(_image);
        }

        /// <summary>
        /// Same box as CurrentRect, but in unfloored doubles.
        /// </summary>
        public override Rect SelectRectPosition
        {
            get => new Rect(Canvas.GetLeft(_image), Canvas.GetTop(_image), _image.Width, _image.Height);
        }
        public override string LayerName => CommonFunction.GetLocalizeResource("Edit_Layer_Image");
        /// <summary>
        /// Creates a new BitmapImage from the relative resource path on every read.
        /// </summary>
        public override ImageSource LayerImage => new BitmapImage(new Uri(@"Images/ic_item_picture.png", UriKind.Relative));
        /// <summary>
        /// Clones the element and copies its Canvas position, then passes the clone and the
        /// optional index to DrawAllShapeCommand through EditManager before wrapping it. CloneRaw
        /// does the same without the command.
        /// </summary>
        public override EditItem Copy(int? index = null)
        {
            Image copyImage = CopyElement.Element(_image);
            Canvas.SetLeft(copyImage, Canvas.GetLeft(_image));
            Canvas.SetTop(copyImage, Canvas.GetTop(_image));
            EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(_canvas, copyImage, index));
            return new EditItemImage(_canvas, copyImage);
        }

        /// <summary>
        /// Height divided by width, e.g. 200 wide by 100 tall gives 0.5. A zero side returns 1 so
        /// the division never runs on zero.
        /// </summary>
        public double AspectRatio
        {
            get
            {
                if (_image.Height == 0 || _image.Width == 0)
                {
                    return 1;
                }

                return _image.Height / _image.Width;
            }
        }
        /// <summary>
        /// Both sides must be at least 1, which matches MinSize and the lower bounds used when
        /// resizing.
        /// </summary>
        public override bool IsValid => 1 <= _image.Width && 1 <= _image.Height ;
        public override int MinSize => 1;

        /// <summary>
        /// Each Move* works from the floored CurrentRect, so a top of 10.6 moved up by 1 lands on
        /// 9, not 9.6.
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
         /// Centres the image using its rendered size and rounds to whole pixels: an 800x600 canvas
         /// and a 200x100 image give left 300 and top 250.
         /// </summary>
         protected override void MoveCenter()
        {
            double centerX = _canvas.ActualWidth / 2;
            double centerY = _canvas.ActualHeight / 2;
            double elementWidth = _image.RenderSize.Width;
            double elementHeight = _image.RenderSize.Height;
             double adjustedLeft = centerX - (elementWidth / 2);
             double adjustedTop = centerY - (elementHeight / 2);
             Canvas.SetLeft(_image, CommonFunction.Round(adjustedLeft, 0));
             Canvas.SetTop(_image, CommonFunction.Round(adjustedTop, 0));
        }

        /// <summary>
        /// base.VisualHit runs first. The corner tests then run in a fixed order, each passing 10
        /// to IsClicked, so where their hit areas overlap on a small image, the earliest match
        /// wins. Each corner mode stores the opposite corner in _fixedPoint, and Move keeps that
        /// corner still while resizing.
        /// </summary>
        public override void VisualHit(Point clickPosition)
        {
            base.VisualHit(clickPosition);
            if (IsClicked(clickPosition, new Point(Canvas.GetLeft(_image), Canvas.GetTop(_image)), 10))
            {
                // 左上
                _dragMode = DragMode.LeftTop;
                _fixedPoint.X = _image.Width + Canvas.GetLeft(_image);
                _fixedPoint.Y = _image.Height + Canvas.GetTop(_image);
            }
            else if (IsClicked(clickPosition, new Point(_image.Width + Canvas.GetLeft(_image), Canvas.GetTop(_image)), 10))
            {
                // 右上
                _dragMode = DragMode.RightTop;
                _fixedPoint.X = Canvas.GetLeft(_image);
                _fixedPoint.Y = _image.Height + Canvas.GetTop(_image);
            }
            else if (IsClicked(clickPosition, new Point(Canvas.GetLeft(_image), _image.Height + Canvas.GetTop(_image)), 10))
            {
                // 左下
                _dragMode = DragMode.LeftBottom;
                _fixedPoint.X = _image.Width + Canvas.GetLeft(_image);
                _fixedPoint.Y = Canvas.GetTop(_image);
            }
            else if (IsClicked(clickPosition, new Point(_image.Width + Canvas.GetLeft(_image), _image.Height + Canvas.GetTop(_image)), 10))
            {
                // 右下
                _dragMode = DragMode.RightBottom;
                _fixedPoint.X = Canvas.GetLeft(_image);
                _fixedPoint.Y = Canvas.GetTop(_image);
            }
            else
            {
                // ドラッグ
                _dragMode = DragMode.Move;
                // In move mode the fixed point is the current top-left, which Move then offsets by
                // the cursor's travel.
                _fixedPoint.X = Canvas.GetLeft(_image);
                _fixedPoint.Y = Canvas.GetTop(_image);
            }
        }

        /// <summary>
        /// Move runs before DrawRange so that the range check sees the position Move has just set.
        /// </summary>
        public override void Draw(Point currentPosition, bool isKeepAspect)
        {
            Move(currentPosition, isKeepAspect);
            DrawRange();
        }

        void Move(Point currentPosition, bool isKeepAspect)
        {
            if (_dragMode.IsMove())
            {
                //ドラッグ
                int left = (int)(currentPosition.X - _initPoint.X + _fixedPoint.X);
                int top = (int)(currentPosition.Y - _initPoint.Y + _fixedPoint.Y);

                // The new top-left is the fixed point plus the cursor's travel since the hit. For
                // example, an image at (10,20) hit at (50,60) with the cursor now at (70,65) goes
                // to (30,25). The clamp then keeps left within -1000 to canvas width + 1000, and
                // top likewise.
                left = Math.Clamp(left, ValidMoveArea.Left, ValidMoveArea.Right - (int)_image.Width);
                top = Math.Clamp(top, ValidMoveArea.Top, ValidMoveArea.Bottom - (int)_image.Height);
                Canvas.SetLeft(_image, left);
                Canvas.SetTop(_image, top);

                return;
            }

            // Only corner modes resize; any other mode leaves the image unchanged.
            if (!_dragMode.IsCorner())
            {
                return;
            }

            double x = Canvas.GetLeft(_image);
            double y = Canvas.GetTop(_image);
            double turningPointX;
            double turningPointY;

            // The cursor's quadrant around the fixed point decides which way the image grows. Only
            // the horizontal distance sets the size, capped at 1000. The height is that distance
            // times OriginalAspectRatio, also capped at 1000, and the cursor's Y only picks the
            // direction. For example, fixed point (100,100), ratio 0.5 and cursor (300,400) give
            // width 200, height 100, with the top-left staying at (100,100).
            if (currentPosition.X >= _fixedPoint.X && currentPosition.Y >= _fixedPoint.Y)
            {
                //第４象限

                turningPointX = Math.Min(currentPosition.X, (_fixedPoint.X + 1000));
                double deltaX = Math.Min(turningPointX - _fixedPoint.X, 1000);

                double deltaY = deltaX * OriginalAspectRatio;
                deltaY = Math.Min(deltaY, 1000);

                turningPointY = _fixedPoint.Y + deltaY;
                x = _fixedPoint.X;
                y = _fixedPoint.Y;
            }
            else if (currentPosition.X >= _fixedPoint.X && currentPosition.Y < _fixedPoint.Y)
            {
                //第１象限

                turningPointX = Math.Min(currentPosition.X, (_fixedPoint.X + 1000));
                double deltaX = Math.Min(turningPointX - _fixedPoint.X, 1000);

                double deltaY = deltaX * OriginalAspectRatio;
                deltaY = Math.Min(deltaY, 1000);

                turningPointY = _fixedPoint.Y - deltaY;
                x = _fixedPoint.X;
                y = turningPointY;
            }
            else if (currentPosition.X < _fixedPoint.X && currentPosition.Y >= _fixedPoint.Y)
            {
                //第３象限

                turningPointX = Math.Max(currentPosition.X, (_fixedPoint.X - 1000));
                // Left of the fixed point, the left edge follows the cursor, but never more than
                // 1000 away.
                double deltaX = Math.Min(_fixedPoint.X - turningPointX, 1000);

                double deltaY = deltaX * OriginalAspectRatio;
                deltaY = Math.Min(deltaY, 1000);

                turningPointY = _fixedPoint.Y + deltaY;
                x = turningPointX;
                y = _fixedPoint.Y;
            }
            else
            {
                //第２象限

                turningPointX = Math.Max(currentPosition.X, (_fixedPoint.X - 1000));
                double deltaX = Math.Min(_fixedPoint.X - turningPointX, 1000);

                double deltaY = deltaX * OriginalAspectRatio;
                deltaY = Math.Min(deltaY, 1000);

                turningPointY = _fixedPoint.Y - deltaY;
                x = turningPointX;
                y = turningPointY;
            }

            var newWidth = Math.Abs(turningPointX - _fixedPoint.X);
            var newHeight = Math.Abs(turningPointY - _fixedPoint.Y);

            Canvas.SetLeft(_image, x);
            Canvas.SetTop(_image, y);


            // Keeps the shorter side at least 1 while holding the ratio. With ratio 0.25 and a
            // computed height below 1, the height becomes 1 and the width 4. With ratio 4 and a
            // width below 1, the width becomes 1 and the height 4.
            if (newWidth < 1 && OriginalAspectRatio > 1)
            {
                newWidth = 1;
                newHeight = newWidth * OriginalAspectRatio;
            }
            else if (newHeight < 1 && OriginalAspectRatio < 1)
            {
                newHeight = 1;
                newWidth = newHeight / OriginalAspectRatio;
            }

            _image.Width = newWidth;
            _image.Height = newHeight;
        }

        /// <summary>
        /// Snaps the top-left back into ValidMoveArea. Its Right and Bottom include the image size,
        /// so here a left up to canvas width + 1000 + image width passes, while Move and
        /// ProcessInputX stop at canvas width + 1000.
        /// </summary>
        public override void DrawRange()
        {
            double left = Canvas.GetLeft(_image);
            double top = Canvas.GetTop(_image);
            var validMoveArea = ValidMoveArea;

            if (left > validMoveArea.Right)
            {
                Canvas.SetLeft(_image, validMoveArea.Right);
            }
            else if (left < validMoveArea.Left)
            {
                Canvas.SetLeft(_image, validMoveArea.Left);
            }

            if (top > validMoveArea.Bottom)
            {
                Canvas.SetTop(_image, validMoveArea.Bottom);
            }
            else if (top < validMoveArea.Top)
            {
                Canvas.SetTop(_image, validMoveArea.Top);
            }
        }

        public override void DrawNewItem(Point currentPosition, bool isKeepAspect)
        {
        }

        /// <summary>
        /// Clamps the same way Move does. It then compares against the truncated current left, so a
        /// value that would not move the image runs no command. The command runs before the change,
        /// while the image still holds its old position.
        /// </summary>
        public override void ProcessInputX(int newX)
        {
            newX = Math.Clamp(newX, ValidMoveArea.Left, ValidMoveArea.Right - (int)_image.Width);

            if ((int)Canvas.GetLeft(_image) == newX)
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditImageCommand(_image));
            Canvas.SetLeft(_image, newX);
            UpdateLayout();
        }

        public override void ProcessInputY(int newY)
        {
            newY = Math.Clamp(newY, ValidMoveArea.Top, ValidMoveArea.Bottom - (int)_image.Height);

            if ((int)Canvas.GetTop(_image) == newY)
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditImageCommand(_image));
            Canvas.SetTop(_image, newY);
            UpdateLayout();
        }

        /// <summary>
        /// Clamps the width to 1..1000 and derives the height from OriginalAspectRatio. If the
        /// height falls outside 1..1000, it is pinned and the width is recomputed. For example,
        /// ratio 2 and newW 800 give a height of 1600, which becomes 1000, and a width of 500.
        /// </summary>
        public override void ProcessInputW(int newW, bool isKeepAspect)
        {
            double width = Math.Clamp(newW, 1, 1000);
            double height = width * OriginalAspectRatio;
            
            if (height < 1)
            {
                height = 1;
                width   = height / OriginalAspectRatio;
            }
            
            if (height > 1000)
            {
                height = 1000;
                width  = height / OriginalAspectRatio;
            }

            // Compares the widths rounded to zero decimals, so a change that rounds away runs no
            // command.
            if (CommonFunction.Round(_image.Width, 0) == CommonFunction.Round(width, 0))
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditImageCommand(_image));
            _image.Width  = width;
            _image.Height = height;
            UpdateLayout();
        }

        /// <summary>
        /// 画像の高さを更新
        /// </summary>
        public override void ProcessInputH(int newH, bool isKeepAspect)
        {
            // Mirror of ProcessInputW, driven by the height. With ratio 0.1 and newH 500 the width
            // would be 5000, so it is pinned at 1000 and the height becomes 100.
            double height = Math.Clamp(newH, 1, 1000);
            double width  = height / OriginalAspectRatio;
            
            if (width < 1)
            {
                width = 1;
                height   = width * OriginalAspectRatio;
            }
            
            if (width > 1000)
            {
                width = 1000;
                height  = width * OriginalAspectRatio;
            }

            if (CommonFunction.Round(_image.Height, 0) == CommonFunction.Round(height, 0))
            {
                return;
            }

            EditManager.Instance.ExecuteCommand(new EditImageCommand(_image));
            _image.Width  = width;
            _image.Height = height;
            UpdateLayout();
        }

        public override void SetStrokeColor(Brush brush)
        {
            // 処理なし
        }

        public override void SetStrokeThickness(double strokeThickness)
        {
            // 処理なし
        }
        public override void SetStrokeType(DoubleCollection strokeType)
        {
            // 処理なし
        }

        public override void SetStrokeOpacity(double opacity)
        {
            // 処理なし
        }

        /// <summary>
        /// Re-reads the ratio from the current size. All resizing uses OriginalAspectRatio, so the
        /// ratio changes only when this method is called.
        /// </summary>
        public override void UpdateAspectRatio()
        {
            OriginalAspectRatio = AspectRatio;
        }

        /// <summary>
        /// A range test on DragMode's underlying values, so it holds only while the four corner
        /// members lie between LeftTop and RightBottom in the enum.
        /// </summary>
        public override bool IsDraggingToResize()
        {
            return DragMode.LeftTop <= _dragMode && _dragMode <= DragMode.RightBottom;
        }
        
        public override EditItem CloneRaw()
        {
            Image copyImage = CopyElement.Element(_image);
            Canvas.SetLeft(copyImage, Canvas.GetLeft(_image));
            Canvas.SetTop(copyImage, Canvas.GetTop(_image));
            return new EditItemImage(_canvas, copyImage);
        }
    }
}
