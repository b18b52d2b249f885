// Stand-in for the Rhino host's bounding box event arguments
// (Rhino.Display.CalculateBoundingBoxEventArgs): gathers the union of the boxes conduits include.
using Rhino.Geometry;

namespace Rhino.Display
{
    public class CalculateBoundingBoxEventArgs : DrawEventArgs
    {
        internal CalculateBoundingBoxEventArgs(RhinoView view) : base(view) { }

        internal BoundingBox BoundingBox { get; private set; } = BoundingBox.Empty;

        public void IncludeBoundingBox(BoundingBox box)
        {
            BoundingBox = BoundingBox.Union(BoundingBox, box);
        }
    }
}
