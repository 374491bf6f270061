using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CustomGridLineEditor
{
    public static class CopyElement
    {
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
        
        public static Line Element(Line line)
        {
            Line newLine = new Line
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

            return newLine;
        }

        public static Rectangle Element(Rectangle rectangle)
        {
            Rectangle newRectangle = new Rectangle
            {
                Width = rectangle.Width,
                Height = rectangle.Height,
                Fill = CloneBrush(rectangle.Fill),
                Stroke = CloneBrush(rectangle.Stroke),
                StrokeThickness = rectangle.StrokeThickness,
                StrokeDashArray = rectangle.StrokeDashArray,
             };

            return newRectangle;
        }

        public static Ellipse Element(Ellipse ellipse)
        {
            Ellipse newEllipse = new Ellipse
            {
                Width = ellipse.Width,
                Height = ellipse.Height,
                Fill = CloneBrush(ellipse.Fill),
                Stroke = CloneBrush(ellipse.Stroke),
                StrokeThickness = ellipse.StrokeThickness,
                StrokeDashArray = ellipse.StrokeDashArray,                
            };

            return newEllipse;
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

        public static Polyline Element(Polyline curve)
        {
            Polyline polyline = new Polyline
            {
                Stroke = curve.Stroke,
                StrokeThickness = curve.StrokeThickness,
                StrokeDashArray = curve.StrokeDashArray,
                Opacity = curve.Opacity,
                StrokeLineJoin = curve.StrokeLineJoin,
                Points = new PointCollection(curve.Points.Select(p => new Point(p.X, p.Y))),
            };
            return polyline;
        }
    }
}
