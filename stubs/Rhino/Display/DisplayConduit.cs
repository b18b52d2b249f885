// Stand-in for the Rhino host's display conduit base (Rhino.Display.DisplayConduit): enabled
// conduits take part in every redraw; DrawFrame does the host's part of one frame of a view.
using System.Collections.Generic;
using System.Globalization;

namespace Rhino.Display
{
    public class DisplayConduit
    {
        private static readonly List<DisplayConduit> enabled = new List<DisplayConduit>();

        protected DisplayConduit() { }

        public bool Enabled
        {
            get { lock (enabled) return enabled.Contains(this); }
            set { lock (enabled) { enabled.Remove(this); if (value) enabled.Add(this); } }
        }

        protected virtual void CalculateBoundingBox(CalculateBoundingBoxEventArgs e) { }

        protected virtual void CalculateBoundingBoxZoomExtents(CalculateBoundingBoxEventArgs e) { }

        protected virtual void PreDrawObjects(DrawEventArgs e) { }

        protected virtual void PostDrawObjects(DrawEventArgs e) { }

        protected virtual void DrawForeground(DrawEventArgs e) { }

        /// <summary>
        /// One frame of the view: the boxes the conduits report (recorded first), then their draw
        /// passes in the host's order, into the view's pipeline, which is cleared first.
        /// </summary>
        internal static void DrawFrame(RhinoView view)
        {
            DisplayConduit[] conduits;
            lock (enabled) conduits = enabled.ToArray();
            view.Display.Drawn.Clear();
            CalculateBoundingBoxEventArgs box = new CalculateBoundingBoxEventArgs(view);
            CalculateBoundingBoxEventArgs zoom = new CalculateBoundingBoxEventArgs(view);
            DrawEventArgs e = new DrawEventArgs(view);
            foreach (DisplayConduit c in conduits) c.CalculateBoundingBox(box);
            foreach (DisplayConduit c in conduits) c.CalculateBoundingBoxZoomExtents(zoom);
            view.Display.Drawn.Add("BoundingBox " + Box(box));
            view.Display.Drawn.Add("ZoomExtentsBoundingBox " + Box(zoom));
            foreach (DisplayConduit c in conduits) c.PreDrawObjects(e);
            foreach (DisplayConduit c in conduits) c.PostDrawObjects(e);
            foreach (DisplayConduit c in conduits) c.DrawForeground(e);
        }

        private static string Box(CalculateBoundingBoxEventArgs e) => e.BoundingBox.IsValid
            ? string.Format(CultureInfo.InvariantCulture, "{0},{1},{2} to {3},{4},{5}", e.BoundingBox.Min.X, e.BoundingBox.Min.Y,
                e.BoundingBox.Min.Z, e.BoundingBox.Max.X, e.BoundingBox.Max.Y, e.BoundingBox.Max.Z)
            : "empty";
    }
}
