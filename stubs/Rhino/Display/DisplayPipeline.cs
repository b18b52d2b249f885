// Stand-in for the Rhino host's display pipeline (Rhino.Display.DisplayPipeline): renders nothing;
// each draw call is recorded as one line of text in Drawn, with coordinates in pixels.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Rhino.Geometry;

namespace Rhino.Display
{
    public class DisplayPipeline
    {
        internal DisplayPipeline(RhinoViewport viewport)
        {
            Viewport = viewport;
        }

        public RhinoViewport Viewport { get; }

        /// <summary>What the current frame has drawn, one line a call.</summary>
        public List<string> Drawn { get; } = new List<string>();

        public void DrawMeshWires(Mesh mesh, Color color) => Record("DrawMeshWires {0} {1}", Describe(mesh), Name(color));

        public void DrawMeshFalseColors(Mesh mesh) => Record("DrawMeshFalseColors {0}", Describe(mesh));

        /// <summary>
        /// Rhino shades the mesh with the whole material; this stub records only the material's
        /// diffuse colour.
        /// </summary>
        public void DrawMeshShaded(Mesh mesh, DisplayMaterial material) => Record("DrawMeshShaded {0} {1}", Describe(mesh), Name(material.Diffuse));

        public void DrawBrepWires(Brep brep, Color color) => Record("DrawBrepWires brep({0} faces) {1}", brep.Faces.Count, Name(color));

        public void DrawBrepShaded(Brep brep, DisplayMaterial material) => Record("DrawBrepShaded brep({0} faces) {1}", brep.Faces.Count, Name(material.Diffuse));

        public void DrawCurve(Curve curve, Color color, int thickness) => Record("DrawCurve {0} {1} {2}", curve.GetType().Name, Name(color), thickness);

        public void Draw3dText(Text3d text, Color color) => Record("Draw3dText \"{0}\" {1}", text.Text, Name(color));

        public void DrawBitmap(DisplayBitmap bitmap, int left, int top)
        {
            Bitmap b = bitmap.Bitmap;
            // Rhino draws the bitmap on screen with its top-left corner at left, top; this stub
            // records only its size, that position and the colours of its top-left and
            // bottom-right pixels.
            Record("DrawBitmap {0}x{1} at {2},{3}, {4} to {5}", b.Width, b.Height, left, top, Name(b.GetPixel(0, 0)), Name(b.GetPixel(b.Width - 1, b.Height - 1)));
        }

        public void Draw2dRectangle(Rectangle rectangle, Color strokeColor, int thickness, Color fillColor) =>
            Record("Draw2dRectangle {0},{1} {2}x{3} {4} {5} {6}", rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, Name(strokeColor), thickness, Name(fillColor));

        public void Draw2dText(string text, Color color, Point2d screenCoordinate, bool middleJustified, int height) =>
            Record("Draw2dText \"{0}\" at {1},{2} {3} {4} {5}", text, screenCoordinate.X, screenCoordinate.Y, middleJustified ? "centred" : "lower-left", height, Name(color));

        public void Draw2dLine(PointF from, PointF to, Color color, float thickness) =>
            Record("Draw2dLine {0},{1} to {2},{3} {4} {5}", from.X, from.Y, to.X, to.Y, Name(color), thickness);

        private void Record(string format, params object[] args) => Drawn.Add(string.Format(CultureInfo.InvariantCulture, format, args));

        private static string Describe(Mesh mesh) => string.Format("mesh({0} vertices, {1} faces)", mesh.Vertices.Count, mesh.Faces.Count);

        private static string Name(Color color) => ColorTranslator.ToHtml(color);
    }
}
