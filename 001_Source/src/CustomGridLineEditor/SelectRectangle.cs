/*
 * A shape that draws a crop selection frame of RectWidth by RectHeight, from its own origin.
 * Setting either size raises PropertyChanged for bindings and calls InvalidateVisual, which runs
 * OnRender again. DefiningGeometry gives the base Shape the same rectangle, while OnRender adds
 * its own frame and corner handles on top.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CustomGridLineEditor
{
    public class SelectRectangle : Shape, INotifyPropertyChanged
    {
        private double rectWidth = 100;
        private double rectHeight = 50;

        /// <summary>
        /// 矩形の幅を取得または設定します。
        /// </summary>
        public double RectWidth
        {
            get => rectWidth;
            // Setting the same value again is ignored, so no notification or redraw happens.
            set
            {
                if (rectWidth != value)
                {
                    rectWidth = value;
                    NotifyPropertyChanged(nameof(RectWidth));
                    InvalidateVisual(); // 再描画をトリガー
                }
            }
        }

        /// <summary>
        /// 矩形の高さを取得または設定します。
        /// </summary>
        public double RectHeight
        {
            get => rectHeight;
            set
            {
                if (rectHeight != value)
                {
                    rectHeight = value;
                    NotifyPropertyChanged(nameof(RectHeight));
                    InvalidateVisual(); // 再描画をトリガー
                }
            }
        }

        /// <summary>
        /// The geometry the base Shape uses for its own drawing and layout; it matches the
        /// rectangle OnRender draws.
        /// </summary>
        protected override Geometry DefiningGeometry
        {
            get
            {
                return new RectangleGeometry(new Rect(0, 0, RectWidth, RectHeight));
            }
        }

        /// <summary>
        /// Draws a 3-pixel CropSelectBorder outline with a 1-pixel white line over its center, then
        /// four 6x6 white squares centered on the corners. For a width of 100, the top-right square
        /// spans x = 97 to 103, so half of each handle lies outside the rectangle. FindResource
        /// throws if a brush key cannot be found.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // デザイン

            Pen pen = new Pen((Brush)FindResource("CropSelectBorder"), 3);
            drawingContext.DrawRectangle(null, pen, new Rect(0, 0, RectWidth, RectHeight));

            Pen outpen = new Pen((Brush)FindResource("WindowBrush_White_100"), 1);
            drawingContext.DrawRectangle(null, outpen, new Rect(0, 0, RectWidth, RectHeight));

            // 四隅に正方形を描画
            double cornerSize = 6;
            Pen cornerPen = new Pen((Brush)FindResource("CropSelectBorder"), 1);

            // 左上
            drawingContext.DrawRectangle(Brushes.White, cornerPen, new Rect(-cornerSize / 2, -cornerSize / 2, cornerSize, cornerSize));

            // 右上
            drawingContext.DrawRectangle(Brushes.White, cornerPen, new Rect(RectWidth - cornerSize / 2, -cornerSize / 2, cornerSize, cornerSize));

            // 左下
            drawingContext.DrawRectangle(Brushes.White, cornerPen, new Rect(-cornerSize / 2, RectHeight - cornerSize / 2, cornerSize, cornerSize));

            // 右下
            drawingContext.DrawRectangle(Brushes.White, cornerPen, new Rect(RectWidth - cornerSize / 2, RectHeight - cornerSize / 2, cornerSize, cornerSize));


        }


        public event PropertyChangedEventHandler? PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


    }
}
