/*
 * Builds new WPF shape and image instances from existing ones by copying a fixed set of
 * properties; nothing outside those properties, such as attached layout properties, carries over.
 * How deep each copy goes differs by type. Solid brushes are recreated for rectangles and
 * ellipses, and polyline points are copied one by one. Dash arrays, line strokes, polyline strokes
 * and image sources are shared with the original.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CustomGridLineEditor
{
    public static class CopyElement
    {
        /// <summary>
        /// A SolidColorBrush gets a fresh instance with the same color and opacity. Any other
        /// brush, and null, is returned as is, so gradient or image brushes stay shared between
        /// original and copy.
        /// </summary>
        private static Brush CloneBrush(Brush originalBrush)
        {
            if (originalBrush is SolidColorBrush solidBrush)
            {
                var clonedBrush = new SolidColorBrush(solidBrush.Color);
                clonedBrush.Opacity = solidBrush.Opacity;
                return clonedBrush;
            }
 
            return originalBrush;
        }
        
        /// <summary>
        /// Stroke is the same brush instance as the original's, unlike in the rectangle and ellipse
        /// copies.
        /// </summary>
        public static Line Element(Line line)
        {
            return new Line
            {
                X1 = line.X1,
                Y1 = line.Y1,
                X2 = line.X2,
                Y2 = line.Y2,
                Stroke = line.Stroke,
                StrokeThickness = line.StrokeThickness,
                StrokeDashArray = line.StrokeDashArray,
                Opacity = line.Opacity
            };
        }

        /// <summary>
        /// Opacity is not among the copied properties here, so the copy keeps the default of 1.
        /// </summary>
        public static Rectangle Element(Rectangle rectangle)
        {
            return new Rectangle
            {
                Width = rectangle.Width,
                Height = rectangle.Height,
                Fill = CloneBrush(rectangle.Fill),
                Stroke = CloneBrush(rectangle.Stroke),
                StrokeThickness = rectangle.StrokeThickness,
                StrokeDashArray = rectangle.StrokeDashArray,
             };
        }

        public static Ellipse Element(Ellipse ellipse)
        {
            return new Ellipse
            {
                Width = ellipse.Width,
                Height = ellipse.Height,
                Fill = CloneBrush(ellipse.Fill),
                Stroke = CloneBrush(ellipse.Stroke),
                StrokeThickness = ellipse.StrokeThickness,
                StrokeDashArray = ellipse.StrokeDashArray,                
            };
        }

        public static Image Element(Image image)
        {
            Image newImage = new Image
            {
                Source = image.Source,
            };
            newImage.Width = image.Width;
            newImage.Height = image.Height;

            return newImage;
        }

        /// <summary>
        /// Points go into a new PointCollection, so moving points on the copy leaves the original
        /// untouched. Fill, Width and Height are not copied.
        /// </summary>
        public static Polyline Element(Polyline curve)
        {
            return new Polyline
            {
                Stroke = curve.Stroke,
                StrokeThickness = curve.StrokeThickness,
                StrokeDashArray = curve.StrokeDashArray,
                Opacity = curve.Opacity,
                StrokeLineJoin = curve.StrokeLineJoin,
                Points = new PointCollection(curve.Points.Select(p => new Point(p.X, p.Y))),
            };
        }
    }
}
