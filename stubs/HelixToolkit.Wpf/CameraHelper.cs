// Stand-in for HelixToolkit.Wpf's CameraHelper.ZoomExtents: keeps the camera's viewing direction and
// moves it so the bounding sphere of everything in the viewport fills its field of view.
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf
{
    public static class CameraHelper
    {
        /// <summary>
        /// animationTime is not used: the camera is moved at once.
        /// </summary>
        public static void ZoomExtents(ProjectionCamera camera, Viewport3D viewport, double animationTime)
        {
            Rect3D bounds = Rect3D.Empty;
            foreach (Visual3D visual in viewport.Children)
                bounds.Union(VisualTreeHelper.GetDescendantBounds(visual));
            if (bounds.IsEmpty)
                return;

            var center = new Point3D(bounds.X + bounds.SizeX / 2, bounds.Y + bounds.SizeY / 2, bounds.Z + bounds.SizeZ / 2);
            double radius = new Vector3D(bounds.SizeX, bounds.SizeY, bounds.SizeZ).Length / 2;
            var perspective = camera as PerspectiveCamera;
            double distance = perspective != null ? radius / Math.Sin(perspective.FieldOfView * Math.PI / 360) : 2 * radius;

            Vector3D direction = camera.LookDirection;
            direction.Normalize();
            camera.LookDirection = direction * distance;
            camera.Position = center - direction * distance;
        }
    }
}
