// Stand-in for a Rhino host viewport (Rhino.Display.RhinoViewport): covers its whole view; a 3D
// modelling viewport in shaded mode unless set otherwise.
using System;
using System.Drawing;

namespace Rhino.Display
{
    public class RhinoViewport
    {
        internal RhinoViewport(RhinoView parent)
        {
            ParentView = parent;
        }

        public Guid Id { get; } = Guid.NewGuid();

        public RhinoView ParentView { get; }

        public ViewportType ViewportType { get; set; } = ViewportType.StandardModelingViewport;

        public DisplayModeDescription DisplayMode { get; set; } = new DisplayModeDescription("Shaded");

        public Rectangle Bounds => new Rectangle(Point.Empty, ParentView.Size);

        /// <summary>Screen port in pixels: left, right, bottom, top, near, far.</summary>
        public bool GetScreenPort(out int left, out int right, out int bottom, out int top, out int near, out int far)
        {
            left = 0;
            right = Bounds.Width;
            bottom = Bounds.Height;
            top = 0;
            near = 0;
            far = 1;
            return true;
        }
    }
}
