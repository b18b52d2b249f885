// Stand-in for the Rhino host's 3D text (Rhino.Display.Text3d): a string on a plane; its box
// takes each character as a square of the text height.
using Rhino.Geometry;

namespace Rhino.Display
{
    public class Text3d
    {
        public Text3d(string text, Plane plane, double height)
        {
            Text = text;
            BoundingBox = new BoundingBox(new[] { plane.Origin, plane.PointAt(text.Length * height, height) });
        }

        public string Text { get; }

        public BoundingBox BoundingBox { get; }
    }
}
