/*
 * Wraps a WPF Polyline as an editable canvas item, keeping all geometry in its Points collection
 * and treating the axis-aligned bounding box of those points as the item's rectangle. VisualHit
 * picks a drag mode and a fixed opposite corner from where the click lands. Draw then clamps the
 * pointer, moves or scales the points through Move, shifts the shape back inside the canvas with
 * DrawRange, and stores the pointer in _initPoint for the next delta. The property setters and
 * numeric-input handlers execute an EditPolyLineCommand through EditManager before they change the
 * polyline. DrawNewItem appends points while the curve is first drawn, and stroke thickness serves
 * as the minimum width and height.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CustomGridLineEditor.EditItems
{
    /// <summary>
    /// 折線を表す編集アイテムです。
    /// </summary>
    public class EditItemCurve : EditItem
    {
        /// <summary>
        /// The polyline passed in by the caller; the item keeps no separate position or size
        /// fields, so every move and resize rewrites these Points directly.
        /// </summary>
        private readonly Polyline _curve;

        /// <summary>
        /// isNew goes straight to the base class; Copy and CloneRaw always pass false for the items
        /// they create.
        /// </summary>
        public EditItemCurve(Canvas canvas, Point initPoint, Polyline curve, bool isNew = true)
            : base(canvas, initPoint, isNew)
        {
            this._curve = curve;
        }

        /// <summary>
        /// 実体の<see cref="Polyline"/>を取得します。
        /// </summary>
        public override UIElement Element => this._curve;

        /// <summary>
        /// 実体の<see cref="Polyline"/>から座標を計算し、現在の描画範囲を<see cref="System.Drawing.Rectangle"/>で取得します。
        /// </summary>
        public override System.Drawing.Rectangle CurrentRect
        {
            get
            {
                // Bounds come from Min and Max over the points, so an empty Points collection
                // makes LINQ throw InvalidOperationException here and in every other bounds
                // lookup.
                var pLineRect = GetXYWHFromPolyline();
                // Each of left, top, width and height is rounded on its own, so the integer
                // rectangle's right edge can differ by one from rounding the real right edge.
                var roundX = (int)CommonFunction.Round(pLineRect.Left, 0);
                var roundY = (int)CommonFunction.Round(pLineRect.Top, 0);
                var roundWidth = (int)CommonFunction.Round(pLineRect.Width, 0);
                var roundHeight = (int)CommonFunction.Round(pLineRect.Height, 0);
                return new System.Drawing.Rectangle(roundX, roundY, roundWidth, roundHeight);
            }
        }

        public override ICommand CreateEditCommand()
        {
            // The command wraps the live polyline rather than a copy of it.
            return new EditPolyLineCommand(this._curve);
        }

        /// <summary>
        /// 実体の<see cref="Polyline"/>から座標を計算し、現在の描画範囲を<see cref="Rect"/>で取得します。
        /// </summary>
        public override Rect SelectRectPosition
        {
            get
            {
                // Same bounds as CurrentRect but with no rounding, so fractional coordinates are
                // kept for the selection frame.
                var pLineRect = GetXYWHFromPolyline();
                return new Rect(pLineRect.Left, pLineRect.Top, pLineRect.Width, pLineRect.Height);
            }
        }

        /// <summary>
        /// レイヤータブの名前です。
        /// </summary>
        public override string LayerName => CommonFunction.GetLocalizeResource("Edit_Layer_Curve");

        /// <summary>
        /// レイヤータブの画像です。
        /// </summary>
        public override ImageSource LayerImage => new System.Windows.Media.Imaging.BitmapImage(
            new Uri("Images/ic_drawItem_curve_off.png", UriKind.Relative));

        /// <summary>
        /// 図形が正常に描画されているかを判定します。
        /// 描画範囲の幅と高さがいずれも線の太さ以上である場合に有効とします。
        /// </summary>
        public override bool IsValid
        {
            get
            {
                // A perfectly straight horizontal line has height 0, so with points (0,0) and
                // (50,0) at thickness 2 this check returns false.
                var line = GetXYWHFromPolyline();
                return _curve.StrokeThickness <= line.Width && _curve.StrokeThickness <= line.Height;
            }
        }

        /// <summary>
        /// 折線が描画可能な最低サイズを返却します。
        /// </summary>
        public override int MinSize => (int)_curve.StrokeThickness;

        /// <summary>
        /// 折線図形を編集中に上へ移動させます。
        /// </summary>
        /// <param name="offset"></param>
        protected override void MoveUp(double offset)
        {
            // Only translates the points; nothing here keeps the shape inside the canvas.
            for (var i = 0; i < _curve.Points.Count; i++)
            {
                var point = _curve.Points[i];
                _curve.Points[i] = new Point(point.X, point.Y - offset);
            }
        }

        /// <summary>
        /// 折線図形を編集中に下へ移動させます。
        /// </summary>
        /// <param name="offset"></param>
        protected override void MoveDown(double offset)
        {
            for (var i = 0; i < _curve.Points.Count; i++)
            {
                var point = _curve.Points[i];
                _curve.Points[i] = new Point(point.X, point.Y + offset);
            }
        }

        /// <summary>
        /// 折線図形を編集中に左へ移動させます。
        /// </summary>
        /// <param name="offset"></param>
        protected override void MoveLeft(double offset)
        {
            for (var i = 0; i < _curve.Points.Count; i++)
            {
                var point = _curve.Points[i];
                _curve.Points[i] = new Point(point.X - offset, point.Y);
            }
        }

        /// <summary>
        /// 折線図形を編集中に右へ移動させます。
        /// </summary>
        /// <param name="offset"></param>
        protected override void MoveRight(double offset)
        {
            for (var i = 0; i < _curve.Points.Count; i++)
            {
                var point = _curve.Points[i];
                _curve.Points[i] = new Point(point.X + offset, point.Y);
            }
        }

        /// <summary>
        /// <see cref="Polyline"/>から座標に基づく<see cref="Rect"/>を生成して返却します。
        /// </summary>
        /// <returns>Rect</returns>
        private Rect GetXYWHFromPolyline()
        {
            // 折線を構成する点のX座標の最小値を取得
            var minX = _curve.Points.Min(p => p.X);
            // 折線を構成する点のY座標の最小値を取得
            var minY = _curve.Points.Min(p => p.Y);
            // 折線を構成する点のX座標の最大値を取得
            var maxX = _curve.Points.Max(p => p.X);
            // 折線を構成する点のY座標の最大値を取得
            var maxY = _curve.Points.Max(p => p.Y);

            // 最小のX座標と最小のY座標を使用して左上の点を計算
            // 最大のX座標と最大のY座標を使用して右下の点を計算
            // 左上の点から右下の点までの短形範囲を計算して返す
            return new Rect(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// 折線図形を描画領域の中央に移動させます。
        /// </summary>
        protected override void MoveCenter()
        {
            //中央表示用の座標オフセット値を算出
            var rectMovePosition = GetCenteringOffset();

            //全ての点にオフセット値を付与
            for (var i = 0; i < _curve.Points.Count; i++)
            {
                // Every point gets the same offset, so the shape's form and size stay unchanged
                // and only its position shifts.
                var point = _curve.Points[i];
                _curve.Points[i] = new Point(point.X + rectMovePosition.X, point.Y + rectMovePosition.Y);
            }
        }

        /// <summary>
        /// 現在の折線の描画範囲をもとにして中央表示用に座標移動に必要なオフセット値をはじき、
        /// <see cref="Point"/>で戻り値として返却します。
        /// </summary>
        /// <returns><see cref="Point"/></returns>
        protected override Point GetCenteringOffset()
        {
            //座標計算メソッドを利用して、折線の最小値と最大値を取得
            var rect = GetXYWHFromPolyline();
            // Example: with a 400x300 canvas and bounds left 10, top 20, width 100, height 50, the
            // shape's centre is (60,45), the canvas centre is (200,150), and the returned offset
            // is (140,105).
            double rectWidth = rect.Width;
            double rectHeight = rect.Height;
            double rectCenterX = rect.Left + rectWidth / 2;
            double rectCenterY = rect.Top + rectHeight / 2;

            // キャンバスの中心座標を求める
            double canvasCenterX = (int)CommonFunction.Round(_canvas.ActualWidth / 2, 0);
            // The canvas centre is rounded to a whole number before it is subtracted.
            double canvasCenterY = (int)CommonFunction.Round(_canvas.ActualHeight / 2, 0);

            // 折線の位置をキャンバスの中心に合わせるためのオフセットを求める
            var offsetX = (int)(canvasCenterX - rectCenterX);
            // The cast truncates toward zero, so a difference of 140.5 becomes 140 and -3.7
            // becomes -3.
            var offsetY = (int)(canvasCenterY - rectCenterY);

            // Both offsets are whole numbers, so centring never adds fractional parts to point
            // coordinates that were integers.
            return new Point(offsetX, offsetY);
        }

        /// <summary>
        /// 折線図形を複製して描画コマンドを実行し、
        /// 複製した折線図形の<see cref="EditItemCurve"/>を戻り値として返却します。
        /// </summary>
        /// <returns></returns>
        public override EditItem Copy(int? index = null)
        {
            // 引数のcurveを複製して新しいPolylineを作成
            var cPolyline = CopyElement.Element(_curve);
            // The copied polyline is added through a DrawAllShapeCommand with the optional index,
            // and the returned item wraps that copy rather than the original.
            EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(_canvas, cPolyline, index));
            return new EditItemCurve(this._canvas, new Point(), cPolyline, false);
        }

        /// <summary>
        /// The base handler runs first, then the aspect ratio is captured from the current bounds
        /// for later aspect-locked resizes; a zero height gives infinity or NaN from the double
        /// division.
        /// </summary>
        public override void VisualHit(Point clickPosition)
        {
            base.VisualHit(clickPosition);

            var pLineWH = GetXYWHFromPolyline();
            OriginalAspectRatio = pLineWH.Width / pLineWH.Height;
            // Corners are tested in the order left-top, right-top, left-bottom, right-bottom, each
            // with 10 passed as the third argument; when several would match on a small shape, the
            // first one wins because each branch returns.
            if (IsClicked(clickPosition, new Point(pLineWH.Left, pLineWH.Top), 10))
            {
                _dragMode = DragMode.LeftTop;
                // The fixed point is always the corner diagonally opposite the grabbed one, and
                // Move scales relative to it.
                _fixedPoint.X = pLineWH.Width + pLineWH.Left;
                _fixedPoint.Y = pLineWH.Height + pLineWH.Top;
                return;
            }

            if (IsClicked(clickPosition, new Point(pLineWH.Right, pLineWH.Top), 10))
            {
                _dragMode = DragMode.RightTop;
                _fixedPoint.X = pLineWH.Left;
                _fixedPoint.Y = pLineWH.Height + pLineWH.Top;
                return;
            }

            if (IsClicked(clickPosition, new Point(pLineWH.Left, pLineWH.Height + pLineWH.Top), 10))
            {
                _dragMode = DragMode.LeftBottom;
                _fixedPoint.X = pLineWH.Width + pLineWH.Left;
                _fixedPoint.Y = pLineWH.Top;
                return;
            }

            if (IsClicked(clickPosition, new Point(pLineWH.Width + pLineWH.Left, pLineWH.Height + pLineWH.Top), 10))
            {
                _dragMode = DragMode.RightBottom;
                _fixedPoint.X = pLineWH.Left;
                _fixedPoint.Y = pLineWH.Top;
                return;
            }

            // A click that hits no corner becomes a move, with the top-left corner recorded as the
            // fixed point.
            _dragMode = DragMode.Move;
            _fixedPoint.X = pLineWH.Left;
            _fixedPoint.Y = pLineWH.Top;
        }

        public override void Draw(Point currentPosition, bool isKeepAspect)
        {
            // The pointer is clamped before Move, so a corner drag can never place the dragged
            // edge past the canvas.
            currentPosition = ClampToCanvas(currentPosition, _canvas.ActualWidth, _canvas.ActualHeight);

            this.Move(currentPosition, isKeepAspect);
            // DrawRange runs after Move and translates the result back inside the canvas if a move
            // pushed it out.
            this.DrawRange();

            // Updated last, because Move measures the move delta from the previous _initPoint;
            // updating it earlier would make every delta zero.
            _initPoint = currentPosition;
        }

        private void Move(Point currentPosition, bool isKeepAspect)
        {
            var pLineWH = GetXYWHFromPolyline();
            if (_dragMode.IsMove())
            {
                // Deltas build up in the fractional accumulators, and only their whole-number part
                // is applied to the points.
                _mouseMoveDistanceX += currentPosition.X - _initPoint.X;
                _mouseMoveDistanceY += currentPosition.Y - _initPoint.Y;
                var moveX = (int)_mouseMoveDistanceX;
                var moveY = (int)_mouseMoveDistanceY;
                // The applied whole part is subtracted and the remainder kept. Example: three
                // deltas of 0.4 give moves of 0, 0 and 1, leaving about 0.2 pending; -1.3 applies
                // -1 and keeps -0.3.
                _mouseMoveDistanceX -= moveX;
                _mouseMoveDistanceY -= moveY;
                // Because only whole numbers are added, points that start on integer coordinates
                // stay on integers while dragging.
                for (var i = 0; i < _curve.Points.Count; i++)
                {
                    var initPoint = _curve.Points[i];
                    _curve.Points[i] = new Point(initPoint.X + moveX, initPoint.Y + moveY);
                }
            }

            // Only corner modes go on to resize; for a plain move the method ends here.
            if (!_dragMode.IsCorner())
            {
                return;
            }

            double newWidth = 0;
            double newHeight = 0;
            var origin = new Point();
            // The four branches test which side of the fixed point the pointer is on, using >
            // against <=, so exactly one of them runs. The box may flip to the other side of the
            // fixed point, and its top-left becomes the origin.
            if (_fixedPoint.X > currentPosition.X && _fixedPoint.Y > currentPosition.Y)
            {
                //左上
                newWidth = _fixedPoint.X - currentPosition.X;
                newHeight = _fixedPoint.Y - currentPosition.Y;
                // Example: fixed (100,100) and pointer (60,70) give width 40, height 30 and origin
                // (60,70).
                origin = new Point(_fixedPoint.X - newWidth, _fixedPoint.Y - newHeight);
            }
            else if (_fixedPoint.X <= currentPosition.X && _fixedPoint.Y > currentPosition.Y)
            {
                //右上
                newWidth = currentPosition.X - _fixedPoint.X;
                newHeight = _fixedPoint.Y - currentPosition.Y;
                origin = new Point(_fixedPoint.X, _fixedPoint.Y - newHeight);
            }
            else if (_fixedPoint.X > currentPosition.X && _fixedPoint.Y <= currentPosition.Y)
            {
                //左下
                newWidth = _fixedPoint.X - currentPosition.X;
                newHeight = currentPosition.Y - _fixedPoint.Y;
                // Example: fixed (100,100) and pointer (60,130) reach this branch and give width
                // 40, height 30 and origin (60,100).
                origin = new Point(_fixedPoint.X - newWidth, _fixedPoint.Y);
            }
            else if (_fixedPoint.X <= currentPosition.X && _fixedPoint.Y <= currentPosition.Y)
            {
                //右下
                newWidth = currentPosition.X - _fixedPoint.X;
                newHeight = currentPosition.Y - _fixedPoint.Y;
                origin = new Point(_fixedPoint.X, _fixedPoint.Y);
            }

            //縦横比を維持する場合は、何かしらの調整が必要
            if (isKeepAspect)
            {
                // OriginalAspectRatio is the value captured in VisualHit or UpdateAspectRatio,
                // while the resize ratios below use the current bounds.
                double originalAspectRatio = OriginalAspectRatio;
                double resizeRatioX = newWidth / pLineWH.Width;
                double resizeRatioY = newHeight / pLineWH.Height;
                // The larger of the two scale factors wins, so the box grows to cover the pointer
                // on both axes.
                double resizeRatio = Math.Max(resizeRatioX, resizeRatioY);

                // The longer side drives the size. Example: original 200x100 (ratio 2) with
                // pointer size 300x120 gives factors 1.5 and 1.2; 1.5 is used, so the result is
                // 300x150.
                if (originalAspectRatio >= 1)
                {
                    newWidth = pLineWH.Width * resizeRatio;
                    newHeight = newWidth / originalAspectRatio;
                }
                else
                {
                    newHeight = pLineWH.Height * resizeRatio;
                    newWidth = newHeight * originalAspectRatio;
                }

                // If the width falls below the stroke thickness, it is raised to the thickness and
                // the height is derived from the ratio.
                if (newWidth < _curve.StrokeThickness)
                {
                    newWidth = _curve.StrokeThickness;
                    newHeight = newWidth / originalAspectRatio;
                }

                // This height check runs after the width check, so for a tall ratio it can enlarge
                // the width again.
                if (newHeight < _curve.StrokeThickness)
                {
                    newHeight = _curve.StrokeThickness;
                    newWidth = newHeight * originalAspectRatio;
                }

                // The origin is recalculated from the fixed point, because the aspect adjustment
                // changed the size away from the pointer distance.
                origin = CalculateOrigin(currentPosition, newWidth, newHeight);

                double clampNewWidth, clampNewHeight;
                bool isWidthOver = false, isHeightOver = false;
                // A negative origin means the box overhangs the left edge; adding origin.X gives
                // the width that fits. Example: origin.X -30 with width 80 gives 50.
                if (origin.X < 0)
                {
                    clampNewWidth = newWidth + origin.X;
                    isWidthOver = clampNewWidth < newWidth;
                }
                else if (origin.X + newWidth > _canvas.ActualWidth)
                {
                    // Overhang on the right is measured from the canvas width; the visible part is
                    // what remains between origin and edge.
                    clampNewWidth = _canvas.ActualWidth - origin.X;
                    isWidthOver = newWidth > clampNewWidth;
                }
                else
                {
                    clampNewWidth = newWidth;
                }

                // The vertical overhang is found in the same way as the horizontal one.
                if (origin.Y < 0)
                {
                    clampNewHeight = newHeight + origin.Y;
                    isHeightOver = clampNewHeight < newHeight;
                }
                else if (origin.Y + newHeight > _canvas.ActualHeight)
                {
                    clampNewHeight = _canvas.ActualHeight - origin.Y;
                    isHeightOver = newHeight > clampNewHeight;
                }
                else
                {
                    clampNewHeight = newHeight;
                }

                // These are the two candidate sizes that keep the ratio: the height that matches
                // the clamped width, and the width that matches the clamped height, each floored
                // at the stroke thickness.
                var heightForWidth = Math.Max(_curve.StrokeThickness, clampNewWidth) / originalAspectRatio;
                var widthForHeight = Math.Max(_curve.StrokeThickness, clampNewHeight) * originalAspectRatio;
                if (isWidthOver || isHeightOver)
                {
                    double calcNewWidth = newWidth;
                    double calcNewHeight = newHeight;
                    // When only one axis overhangs, that axis takes its clamped length and the
                    // other axis is derived from the ratio.
                    if (isWidthOver)
                    {
                        calcNewWidth = Math.Max(_curve.StrokeThickness, clampNewWidth);
                        calcNewHeight = calcNewWidth / originalAspectRatio;
                    }

                    if (isHeightOver)
                    {
                        calcNewHeight = Math.Max(_curve.StrokeThickness, clampNewHeight);
                        calcNewWidth = calcNewHeight * originalAspectRatio;
                    }

                    // When both axes overhang, whichever candidate fits inside both limits is
                    // used. Example: ratio 2, clamped width 60 and clamped height 20 give a height
                    // for that width of 30, which exceeds 20, so the size becomes 40x20.
                    if (isWidthOver && isHeightOver)
                    {
                        if (heightForWidth <= Math.Max(_curve.StrokeThickness, clampNewHeight))
                        {
                            calcNewWidth = Math.Max(_curve.StrokeThickness, clampNewWidth);
                            calcNewHeight = heightForWidth;
                        }
                        else
                        {
                            calcNewWidth = widthForHeight;
                            calcNewHeight = Math.Max(_curve.StrokeThickness, clampNewHeight);
                        }
                    }

                    // The stroke-thickness floors are applied per axis, so at very small sizes the
                    // result can differ from OriginalAspectRatio.
                    newWidth = Math.Max(calcNewWidth, _curve.StrokeThickness);
                    newHeight = Math.Max(calcNewHeight, _curve.StrokeThickness);
                    // The origin is recomputed again from the fixed point because the size changed
                    // once more.
                    origin = CalculateOrigin(currentPosition, newWidth, newHeight);
                }
            }
            else
            {
                // Without aspect locking, each axis is simply floored at the stroke thickness and
                // the pointer-derived origin is kept.
                newWidth = Math.Max(newWidth, _curve.StrokeThickness);
                newHeight = Math.Max(newHeight, _curve.StrokeThickness);
            }

            // Scale factors map the old bounds to the new size; points keep their positions
            // relative to the box.
            var widthRatio = newWidth / pLineWH.Width;
            var heightRatio = newHeight / pLineWH.Height;
            for (var i = 0; i < _curve.Points.Count; i++)
            {
                var point = _curve.Points[i];
                // Example: old bounds left 10, top 10, 100x50, resized to 200x100 at origin (0,0),
                // move the point (60,35) to (100,50). The ratios are never negative, so the points
                // are not mirrored when the box flips.
                var pX = (point.X - pLineWH.Left) * widthRatio;
                var pY = (point.Y - pLineWH.Top) * heightRatio;
                this._curve.Points[i] = new Point(origin.X + pX, origin.Y + pY);
            }
        }

        /// <summary>
        /// 固定点とマウスの現在の位置から、新しいサイズの図形の左上の座標を計算します。
        /// </summary>
        /// <param name="currentPosition"> マウスの現在の位置 </param>
        /// <param name="newWidth"> 新しい幅 </param>
        /// <param name="newHeight"> 新しい高さ </param>
        private Point CalculateOrigin(Point currentPosition, double newWidth, double newHeight)
        {
            // This uses the same side test as Move, so for a given pointer it chooses the same
            // quadrant and keeps the fixed point where it was.
            var origin = new Point();
            if (_fixedPoint.X > currentPosition.X && _fixedPoint.Y > currentPosition.Y)
            {
                //左上
                origin = new Point(_fixedPoint.X - newWidth, _fixedPoint.Y - newHeight);
            }
            else if (_fixedPoint.X <= currentPosition.X && _fixedPoint.Y > currentPosition.Y)
            {
                //右上
                origin = new Point(_fixedPoint.X, _fixedPoint.Y - newHeight);
            }
            else if (_fixedPoint.X > currentPosition.X && _fixedPoint.Y <= currentPosition.Y)
            {
                //左下
                origin = new Point(_fixedPoint.X - newWidth, _fixedPoint.Y);
            }
            else if (_fixedPoint.X <= currentPosition.X && _fixedPoint.Y <= currentPosition.Y)
            {
                //右下
                origin = new Point(_fixedPoint.X, _fixedPoint.Y);
            }

            return origin;
        }

        /// <summary>
        /// Only translates the shape and never scales it: each axis is shifted just enough to bring
        /// the bounding box back inside the canvas.
        /// </summary>
        public override void DrawRange()
        {
            var pLineRect = GetXYWHFromPolyline();
            var left = pLineRect.Left;
            var top = pLineRect.Top;
            var right = pLineRect.Right;
            var bottom = pLineRect.Bottom;
            double moveX = 0;
            double moveY = 0;

            // Left is checked before right, so a shape wider than the canvas is aligned to the
            // left edge and keeps its overhang on the right.
            if (left < 0)
            {
                moveX = 0 - left;
            }
            else if (right > _canvas.ActualWidth)
            {
                moveX = _canvas.ActualWidth - right;
            }

            if (top < 0)
            {
                moveY = 0 - top;
            }
            else if (bottom > _canvas.ActualHeight)
            {
                moveY = _canvas.ActualHeight - bottom;
            }

            // The points are rewritten only when a shift is needed, so a shape already inside the
            // canvas is left untouched.
            if (moveX != 0 || moveY != 0)
            {
                for (var i = 0; i < _curve.Points.Count; i++)
                {
                    _curve.Points[i] = new Point(_curve.Points[i].X + moveX, _curve.Points[i].Y + moveY);
                }
            }
        }

        public override void DrawNewItem(Point currentPosition, bool isKeepAspect)
        {
            // The pointer is truncated to whole numbers before clamping, so new points start on
            // integer coordinates.
            currentPosition.X = (int)currentPosition.X;
            currentPosition.Y = (int)currentPosition.Y;
            currentPosition = ClampToCanvas(currentPosition, _canvas.ActualWidth, _canvas.ActualHeight);
            // One point is appended per call, and repeated positions are not filtered, so
            // identical consecutive points can occur.
            _curve.Points.Add(currentPosition);
        }

        public override void ProcessInputX(int newX)
        {
            var pLineRect = GetXYWHFromPolyline();
            // Math.Clamp throws ArgumentException if the upper bound falls below
            // ValidMoveArea.Left, which happens when the rounded width is larger than that area.
            var itemWidth = (int)CommonFunction.Round(pLineRect.Width, 0);
            newX = Math.Clamp(newX, ValidMoveArea.Left, ValidMoveArea.Right - itemWidth);

            // Compared with the truncated current left. Example: left 10.7 and input 10 return
            // without moving and without recording a command.
            if (newX == (int)pLineRect.X)
            {
                return;
            }

            var command = new EditPolyLineCommand(_curve);
            // The command is executed before the points change, and nothing is recorded when the
            // value is unchanged.
            EditManager.Instance.ExecuteCommand(command);
            if (_curve.Points.Count > 0)
            {
                // The difference is taken from the real fractional left, so afterwards the left
                // edge is exactly newX. Example: left 10.7 and input 15 shift by 4.3.
                var diffX = newX - pLineRect.X;
                for (var i = 0; i < _curve.Points.Count; i++)
                {
                    var p = _curve.Points[i];
                    _curve.Points[i] = new Point(p.X + diffX, p.Y);
                }
            }


            UpdateLayout();
        }

        public override void ProcessInputY(int newY)
        {
            var pLineRect = GetXYWHFromPolyline();
            // The height is floored here rather than rounded as in ProcessInputX, so a height of
            // 20.6 allows newY up to Bottom minus 20.
            var itemHeight = (int)Math.Floor(pLineRect.Height);
            newY = Math.Clamp(newY, ValidMoveArea.Top, ValidMoveArea.Bottom - itemHeight);
            if (newY == (int)pLineRect.Y)
            {
                return;
            }

            var command = new EditPolyLineCommand(_curve);
            EditManager.Instance.ExecuteCommand(command);
            if (_curve.Points.Count > 0)
            {
                // The vertical shift is measured from the fractional top, so the new top lands
                // exactly on newY.
                var diffY = newY - pLineRect.Y;
                for (var i = 0; i < _curve.Points.Count; i++)
                {
                    var p = _curve.Points[i];
                    _curve.Points[i] = new Point(p.X, p.Y + diffY);
                }
            }

            UpdateLayout();
        }

        public override void ProcessInputW(int newW, bool isKeepAspect)
        {
            var pLineRect = GetXYWHFromPolyline();
            var xp = (int)Math.Floor(pLineRect.Left);
            // The maximum width runs from the floored left edge to the canvas edge. Example:
            // canvas width 500 and left 120.4 allow 380.
            var maxWidth = (int)_canvas.ActualWidth - xp;
            if (newW > maxWidth)
            {
                newW = maxWidth;
            }

            // An unchanged rounded width returns early; this test runs before the stroke-thickness
            // floor, so a request equal to the current width is ignored even if it is below the
            // thickness.
            if (newW == (int)CommonFunction.Round(pLineRect.Width, 0))
            {
                return;
            }

            double left = _curve.Points.Min(p => p.X);
            double oldWidth = pLineRect.Width;
            if (newW < (int)_curve.StrokeThickness)
            {
                newW = (int)_curve.StrokeThickness;
            }

            var command = new EditPolyLineCommand(_curve);
            EditManager.Instance.ExecuteCommand(command);
            //縦横比を維持する場合は、何かしらの調整が必要
            if (isKeepAspect)
            {
                double originalAspectRatio = OriginalAspectRatio;
                // The target height comes from the requested width and the stored ratio, and is
                // then clamped between the thickness and the space below the top edge.
                double newHeight = Math.Max(newW, _curve.StrokeThickness) / originalAspectRatio;
                var yp = (int)Math.Floor(pLineRect.Top);
                var maxHeight = (int)_canvas.ActualHeight - yp;
                double clampedNewHeight = Math.Clamp(newHeight, _curve.StrokeThickness, maxHeight);
                // The width is rebuilt from the clamped height, so both axes keep the ratio.
                // Example: ratio 2, requested 300, top 100 on a 200-high canvas: the height of 150
                // is clamped to 100, so the width becomes 200.
                newW = (int)Math.Round(clampedNewHeight * originalAspectRatio);

                var widthRatio = newW / oldWidth;
                var heightRatio = clampedNewHeight / pLineRect.Height;
                double top = _curve.Points.Min(p => p.Y);
                for (var i = 0; i < _curve.Points.Count; i++)
                {
                    var point = _curve.Points[i];
                    // Scaling is anchored at the left and top edges, so the top-left corner stays
                    // in place.
                    var adjustX = ((point.X - left) * widthRatio) + left;
                    var adjustY = ((point.Y - top) * heightRatio) + top;
                    _curve.Points[i] = new Point(adjustX, adjustY);
                }
            }
            else
            {
                // Without aspect locking, only X is scaled around the left edge. Example: left 10,
                // width 50, new width 100 move x 35 to 60.
                var ratio = newW / oldWidth;

                for (var i = 0; i < _curve.Points.Count; i++)
                {
                    var point = _curve.Points[i];
                    var adjustX = ((point.X - left) * ratio) + left;
                    _curve.Points[i] = new Point(adjustX, point.Y);
                }
            }

            GetXYWHFromPolyline();

            UpdateLayout();
        }

        public override void ProcessInputH(int newH, bool isKeepAspect)
        {
            var pLineRect = GetXYWHFromPolyline();
            var yp = (int)Math.Floor(pLineRect.Top);
            // The vertical limit runs from the floored top edge to the bottom of the canvas.
            var maxHeight = (int)_canvas.ActualHeight - yp;
            if (newH > maxHeight)
            {
                newH = maxHeight;
            }

            // As in ProcessInputW, an unchanged rounded height returns before the thickness floor
            // is applied.
            if (newH == (int)CommonFunction.Round(pLineRect.Height, 0))
            {
                return;
            }

            double top = _curve.Points.Min(p => p.Y);
            double oldHeight = pLineRect.Height;
            if (newH < (int)_curve.StrokeThickness)
            {
                newH = (int)_curve.StrokeThickness;
            }

            var command = new EditPolyLineCommand(_curve);
            EditManager.Instance.ExecuteCommand(command);
            //縦横比を維持する場合は、何かしらの調整が必要
            if (isKeepAspect)
            {
                double originalAspectRatio = OriginalAspectRatio;
                // The width is derived from the requested height, then clamped between the
                // thickness and the space right of the left edge; here the left edge is rounded
                // rather than floored.
                double newWidth = Math.Max(newH, _curve.StrokeThickness) * originalAspectRatio;
                var xp = (int)Math.Round(pLineRect.Left);
                var maxWidth = (int)_canvas.ActualWidth - xp;
                double clampedNewWidth = Math.Clamp(newWidth, _curve.StrokeThickness, maxWidth);
                // The height is rebuilt from the clamped width and rounded to a whole number,
                // keeping the ratio.
                newH = (int)Math.Round(clampedNewWidth / originalAspectRatio);

                var widthRatio = clampedNewWidth / pLineRect.Width;
                var heightRatio = newH / oldHeight;
                double left = _curve.Points.Min(p => p.X);
                for (var i = 0; i < _curve.Points.Count; i++)
                {
                    var point = _curve.Points[i];
                    // Both axes are scaled around the current left and top edges.
                    var adjustX = ((point.X - left) * widthRatio) + left;
                    var adjustY = ((point.Y - top) * heightRatio) + top;
                    _curve.Points[i] = new Point(adjustX, adjustY);
                }
            }
            else
            {
                // Without aspect locking, only Y is scaled around the top edge; the X values are
                // left unchanged.
                var ratio = newH / oldHeight;

                for (var i = 0; i < _curve.Points.Count; i++)
                {
                    var point = _curve.Points[i];
                    var adjustY = ((point.Y - top) * ratio) + top;
                    _curve.Points[i] = new Point(point.X, adjustY);
                }
            }

            GetXYWHFromPolyline();

            UpdateLayout();
        }

        /// <summary>
        /// <see cref="Element"/>(<see cref="Polyline"/>)に対して
        /// 引数で渡された色の値を設定します。
        /// </summary>
        /// <param name="brush">色の値</param>
        public override void SetStrokeColor(Brush brush)
        {
            // The early return happens only when both brushes are SolidColorBrush with the same
            // color; any other brush type always records a command.
            if (_curve.Stroke is SolidColorBrush sourceBrush)
            {
                if (brush is SolidColorBrush strokeColor)
                {
                    if (sourceBrush.Color == strokeColor.Color)
                    {
                        return;
                    }
                }
            }

            var command = new EditPolyLineCommand(_curve);
            EditManager.Instance.ExecuteCommand(command);
            _curve.Stroke = brush;
            UpdateLayout();
        }

        /// <summary>
        /// <see cref="Element"/>(<see cref="Polyline"/>)に対して
        /// 引数で渡された太さの値を設定します。
        /// </summary>
        /// <param name="strokeThickness">太さの値</param>
        public override void SetStrokeThickness(double strokeThickness)
        {
            // The command is always recorded, even if the thickness is unchanged.
            var command = new EditPolyLineCommand(_curve);
            EditManager.Instance.ExecuteCommand(command);

            this._curve.StrokeThickness = strokeThickness;

            //描画範囲が線の太さより小さい場合は、太さに合わせて範囲を広げる
            double left;
            var pLineRect = GetXYWHFromPolyline();
            // The bounds were read after the new thickness was set; any axis narrower than the
            // thickness is stretched to exactly that length around its left edge. Example: width 2
            // and thickness 4 give a factor of 2.
            if (pLineRect.Width < strokeThickness)
            {
                left = _curve.Points.Min(p => p.X);
                double aWidthRatio = strokeThickness / pLineRect.Width;
                for (int i = 0; i < _curve.Points.Count; i++)
                {
                    var point = _curve.Points[i];
                    var adjustX = ((point.X - left) * aWidthRatio) + left;
                    _curve.Points[i] = new Point(adjustX, point.Y);
                }
            }

            // The height is stretched around the top edge using the same rule as the width.
            if (pLineRect.Height < strokeThickness)
            {
                var top = _curve.Points.Min(p => p.Y);
                double aHeightRatio = strokeThickness / pLineRect.Height;
                for (int i = 0; i < _curve.Points.Count; i++)
                {
                    var point = _curve.Points[i];

                    var adjustY = ((point.Y - top) * aHeightRatio) + top;
                    _curve.Points[i] = new Point(point.X, adjustY);
                }
            }


            UpdateLayout();
        }

        /// <summary>
        /// <see cref="Element"/>(<see cref="Polyline"/>)に対して
        /// 引数で渡された線種の値を設定します。
        /// </summary>
        /// <param name="strokeType">線種の値</param>
        public override void SetStrokeType(DoubleCollection strokeType)
        {
            // Dash values are compared in order, and an identical pattern returns without
            // recording a command.
            if (_curve.StrokeDashArray.SequenceEqual(strokeType))
            {
                return;
            }

            var command = new EditPolyLineCommand(_curve);
            EditManager.Instance.ExecuteCommand(command);
            _curve.StrokeDashArray = strokeType;
            UpdateLayout();
        }

        public override void SetStrokeOpacity(double opacity)
        {
            // Opacity is set on the whole element, not on the stroke brush, and a command is
            // always recorded.
            var command = new EditPolyLineCommand(_curve);
            EditManager.Instance.ExecuteCommand(command);
            _curve.Opacity = opacity;
            UpdateLayout();
        }

        public override void UpdateAspectRatio()
        {
            // Recaptures the ratio read by the aspect-locked resizes in Move, ProcessInputW and
            // ProcessInputH; a zero height yields infinity or NaN.
            var pLineRect = GetXYWHFromPolyline();
            OriginalAspectRatio = pLineRect.Width / pLineRect.Height;
        }

        public override bool IsDraggingToResize()
        {
            // Compares underlying enum values, so any DragMode member whose value lies from
            // LeftTop through RightBottom counts as a resize.
            return _dragMode >= DragMode.LeftTop && _dragMode <= DragMode.RightBottom;
        }

        public override EditItem CloneRaw()
        {
            // Unlike Copy, no draw command is executed, so the copied polyline is not added to the
            // canvas here.
            var newLine = CopyElement.Element(_curve);
            return new EditItemCurve(_canvas, new Point(0, 0), newLine, false);
        }
    }
}
