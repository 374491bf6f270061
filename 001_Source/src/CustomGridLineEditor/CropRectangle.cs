/*
 * A WPF shape that draws a crop frame and reports mouse hits only near its edges. RectWidth,
 * RectHeight, the stroke brush and ShowCornerSquares raise PropertyChanged and trigger a redraw
 * when they change. X and Y are plain properties that feed only the geometry and the hit test.
 * SetSelectMode switches between a brighter stroke with corner squares and a dimmer stroke without
 * them. OnRender draws each side as a thick outer line under a thinner inner line, measured from
 * the local origin.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CustomGridLineEditor
{
    public class CropRectangle : Shape, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The setter notifies and redraws only on an actual change; assigning the same value does
        /// nothing.
        /// </summary>
        private double rectWidth;
        public double RectWidth
        {
            get => rectWidth;
            set
            {
                if (rectWidth != value)
                {
                    rectWidth = value;
                    NotifyPropertyChanged("RectWidth");
                    InvalidateVisual();
                }
            }
        }

        private double rectHeight;
        public double RectHeight
        {
            get => rectHeight;
            set
            {
                if (rectHeight != value)
                {
                    rectHeight = value;
                    NotifyPropertyChanged("RectHeight");
                    InvalidateVisual();
                }
            }
        }	

        /// <summary>
        /// Read by DefiningGeometry and HitTestCore only. Setting them neither notifies nor
        /// invalidates, and OnRender does not use them.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }

        /// <summary>
        /// Holds the default until SetSelectMode runs. OnRender reads this field directly for the
        /// inner lines and the corner fills.
        /// </summary>
        private Brush _strokeBrush = new SolidColorBrush(Colors.White);
        private Brush StrokeBrush
        {
            get => _strokeBrush;
            set
            {
                if (_strokeBrush != value)
                {
                    _strokeBrush = value;
                    NotifyPropertyChanged("StrokeBrush");
                    InvalidateVisual();
                }
            }
        }

        /// <summary>
        /// Both brushes come from FindResource, which throws when the key cannot be found from this
        /// element.
        /// </summary>
        public void SetSelectMode(bool isSelected)
        {
            if (isSelected)
            {
                StrokeBrush = (Brush)this.FindResource("WindowBrush_White_100");
                ShowCornerSquares = true;
            }
            else
            {
                StrokeBrush = (Brush)this.FindResource("WindowBrush_White_50");
                ShowCornerSquares = false;
            }
        }

        /// <summary>
        /// True by default, so the corners show until SetSelectMode(false) is called.
        /// </summary>
        private bool showCornerSquares = true;

        public bool ShowCornerSquares
        {
            get => showCornerSquares;
            set
            {
                if (showCornerSquares != value)
                {
                    showCornerSquares = value;
                    NotifyPropertyChanged("ShowCornerSquares");
                    InvalidateVisual();
                }
            }
        }

        protected override Geometry DefiningGeometry
        {
            get
            {
                return new RectangleGeometry(new Rect(X, Y, RectWidth, RectHeight));
            }
        }

        /// <summary>
        /// Hits count only inside a 6-pixel band centred on the outline. For X = 0, Y = 0 and a
        /// size of 100×50, the outer rect is (-3,-3,106,56) and the inner rect is (3,3,94,44). The
        /// inner size is clamped at 0, so a rectangle smaller than 6 pixels is hit across its whole
        /// area.
        /// </summary>
        protected override GeometryHitTestResult HitTestCore(GeometryHitTestParameters hitTestParameters)
        {
            var outerRectangle = new RectangleGeometry(new Rect(X - 3, Y - 3, RectWidth + 6, RectHeight + 6));
            var innerRectangle = new RectangleGeometry(new Rect(X + 3, Y + 3, Math.Max(0, RectWidth - 6), Math.Max(0, RectHeight - 6)));
            var outline = Geometry.Combine(outerRectangle, innerRectangle, GeometryCombineMode.Exclude, null);

            var intersection = outline.FillContainsWithDetail(hitTestParameters.HitGeometry);
            // A hit geometry that wholly encloses the band (FullyInside) or misses it (Empty)
            // gives null. Partial overlap and full containment both count as hits.
            if (intersection != IntersectionDetail.FullyContains && intersection != IntersectionDetail.Intersects)
            {
                return null;
            }

            return new GeometryHitTestResult(this, intersection);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Shape's base rendering draws DefiningGeometry with the inherited Fill and Stroke, if
            // either is set.
            base.OnRender(drawingContext);

            // Outer pen (4px width)
            var outerPen = new Pen((Brush)this.FindResource("CropSelectBorder"), 4);
            
            // Inner pen (2px width)
            var innerPen = new Pen(_strokeBrush, 2);

            // Each side runs past one corner by about 16 to 17 pixels: the top to the left, the
            // right side downward, the bottom to the right and the left side upward. The 4-pixel
            // outer lines are drawn first, so the 2-pixel inner lines sit on top and read as a
            // bordered stroke.
            drawingContext.DrawLine(outerPen, new Point(-17, 0), new Point(RectWidth + 2, 0));
            drawingContext.DrawLine(outerPen, new Point(RectWidth, 0), new Point(RectWidth, RectHeight + 17));
            drawingContext.DrawLine(outerPen, new Point(1, RectHeight), new Point(RectWidth + 17, RectHeight));
            drawingContext.DrawLine(outerPen, new Point(0, -17), new Point(0, RectHeight + 2));

            drawingContext.DrawLine(innerPen, new Point(-16, 0), new Point(RectWidth, 0));
            drawingContext.DrawLine(innerPen, new Point(RectWidth, -1), new Point(RectWidth, RectHeight + 16));
            drawingContext.DrawLine(innerPen, new Point(0, RectHeight), new Point(RectWidth + 16, RectHeight));
            drawingContext.DrawLine(innerPen, new Point(0, -16), new Point(0, RectHeight + 1));

            // Draws 6×6 squares centred on the four corners, filled with the current stroke brush
            // and outlined 1 pixel wide with the border brush.
            if (ShowCornerSquares)
            {
                double cornerSize = 6;
                var cornerPen = new Pen((Brush)this.FindResource("CropSelectBorder"), 1);

                Rect newRect = new Rect(-cornerSize / 2, -cornerSize / 2, cornerSize, cornerSize);
                drawingContext.DrawRectangle(_strokeBrush, cornerPen, newRect); // Top Left

                newRect = new Rect(RectWidth - cornerSize / 2, RectHeight - cornerSize / 2, cornerSize, cornerSize);
                drawingContext.DrawRectangle(_strokeBrush, cornerPen, newRect); // Bot Right

                newRect = new Rect(RectWidth - cornerSize / 2, -cornerSize / 2, cornerSize, cornerSize);
                drawingContext.DrawRectangle(_strokeBrush, cornerPen, newRect); // Top Right

                newRect = new Rect(-cornerSize / 2, RectHeight - cornerSize / 2, cornerSize, cornerSize);
                drawingContext.DrawRectangle(_strokeBrush, cornerPen, newRect); // Bot Left
            }
        }
    }
}
