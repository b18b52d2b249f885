// Stand-in for a Rhino host view window (Rhino.Display.RhinoView): its size in pixels, its one
// viewport and the recording pipeline its frames are drawn into.
using System;
using System.Drawing;

namespace Rhino.Display
{
    public class RhinoView
    {
        internal RhinoView(RhinoDoc doc, Size size)
        {
            Document = doc;
            Size = size;
            ActiveViewport = new RhinoViewport(this);
            Display = new DisplayPipeline(ActiveViewport);
        }

        internal RhinoDoc Document { get; }

        public Size Size { get; }

        public RhinoViewport ActiveViewport { get; }

        public Guid ActiveViewportID => ActiveViewport.Id;

        /// <summary>Holds what the last frame drew.</summary>
        public DisplayPipeline Display { get; }
    }
}
