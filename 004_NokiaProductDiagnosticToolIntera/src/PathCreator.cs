/*
 * Builds yellow rectangular outlines around controls, positioned in the coordinate space of a
 * display panel. CreatePaths turns each control into one Path through CreatePath, which maps the
 * control's top-left corner into panel coordinates and enlarges its bounds by two units on each
 * side.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Nokia.ProductDiagnosticTool.InteractiveHelp.Components
{
    internal class PathCreator
    {
        private readonly Panel displayPanel;

        internal PathCreator(Panel displayPanel)
        {
            this.displayPanel = displayPanel;
        }

        internal ICollection<Path> CreatePaths(ICollection<FrameworkElement> controlsWithHelp)
        {
            var result = new Collection<Path>();
            foreach (var item in controlsWithHelp)
            {
                // Paths are returned in the same order as the input controls and are not added to
                // the panel.
                result.Add(CreatePath(item));
            }

            return result;
        }

        private Path CreatePath(FrameworkElement control)
        {
            // The panel must be a visual ancestor of the control; otherwise TransformToAncestor
            // throws.
            var translatedPoint = control.TransformToAncestor(displayPanel).Transform(new Point(0, 0));
            // For example, a control at (10,20) sized 100x30 gives a rectangle at (8,18) sized
            // 104x34, so the outline is drawn outside the control's edges.
            var rectangle = new Rect(
                translatedPoint.X - 2,
                translatedPoint.Y - 2,
                control.ActualWidth + 4,
                control.ActualHeight + 4);

            var path = new Path();

            RectangleGeometry rectGeometry = new RectangleGeometry(rectangle);
            rectGeometry.RadiusX = rectGeometry.RadiusY = 0.0;

            path.Data = rectGeometry;
            path.Stroke = new SolidColorBrush(Colors.Yellow);
            path.StrokeThickness = 2;
            return path;
        }
    }
}
