using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CORE.CFD.RhinoUtil;
using Rhino;
using Rhino.Display;
using Rhino.Geometry;
using Xunit;

namespace CORE.Tests.CFD
{
    /// <summary>
    /// The viewport preview as Rhino runs it: a document with a 1500 x 1000 view, the conduit
    /// enabled, each redraw recorded by the display stand-in.
    /// </summary>
    [Collection("Rhino host")]
    public class CoreCFDDisplayConduitTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with an empty document
        /// and conduit.
        /// </summary>
        private readonly RhinoDoc doc = new RhinoDoc();
        private readonly RhinoView view;
        private readonly CoreCFDDisplayConduit conduit = new CoreCFDDisplayConduit();

        public CoreCFDDisplayConduitTests()
        {
            view = doc.Views.Add(new Size(1500, 1000));
            // Points the static active document at this test's document, replacing whatever an
            // earlier test left there.
            RhinoDoc.ActiveDoc = doc;
        }

        public void Dispose()
        {
            // Turns the conduit off so it stops drawing once the test is over.
            conduit.Enabled = false;
        }

        /// <summary>
        /// Drawn holds only the latest redraw, as the exact counts asserted below show, so the
        /// result never carries lines from earlier redraws.
        /// </summary>
        private List<string> Redraw()
        {
            doc.Views.Redraw();
            return view.Display.Drawn;
        }

        /// <summary>
        /// A 1 x 1 square over x and y 5 to 6 at height z, as one quad face; only the coloured one,
        /// blue on one side and red on the other, is drawn in false colours.
        /// </summary>
        private static Mesh Square(double z, bool coloured)
        {
            Mesh mesh = new Mesh();
            mesh.Vertices.Add(5, 5, z);
            mesh.Vertices.Add(6, 5, z);
            mesh.Vertices.Add(6, 6, z);
            mesh.Vertices.Add(5, 6, z);
            mesh.Faces.AddFace(0, 1, 2, 3);
            if (coloured)
            {
                mesh.VertexColors.SetColors(new[] { Color.Blue, Color.Blue, Color.Red, Color.Red });
            }
            return mesh;
        }

        /// <summary>
        /// Sets the value range, variable and units a legend needs, on a coloured result mesh.
        /// </summary>
        private void ShowResult(string variable, double max)
        {
            conduit.Add(new List<GeometryBase> { Square(0, true) }, true);
            conduit.MinValue = 0;
            conduit.MaxValue = max;
            conduit.Variable = variable;
            conduit.Units = "m/s";
        }

        [Fact]
        public void PreviewsDrawsBoundsBakesAndPurgesItsGeometry()
        {
            // Bounds traced: the line and polyline reach x 8 and y 6, and the squares lie at z 5
            // and 6, so the box is 5,5,5 to 8,6,6.
            Curve curve = new Line(new Point3d(5, 5, 5), new Point3d(8, 5, 5)).ToNurbsCurve();
            Curve polyline = new PolylineCurve(new[] { new Point3d(5, 6, 5), new Point3d(8, 6, 5), new Point3d(8, 5, 5) });
            Brep box = new Box(new BoundingBox(5, 5, 5, 6, 6, 6)).ToBrep();
            conduit.Add(new List<GeometryBase> { Square(6, true), Square(5, false), curve, polyline, box }, false);
            conduit.Add(new List<Text3d> { new Text3d("A", new Plane(new Point3d(5, 5, 5), Vector3d.ZAxis), 1) }, new List<Color> { Color.Red }, false);

            List<string> drawn = Redraw();
            Assert.Equal("BoundingBox 5,5,5 to 8,6,6", drawn[0]);
            Assert.Equal("ZoomExtentsBoundingBox 5,5,5 to 8,6,6", drawn[1]);
            Assert.Equal(new[] { "DrawMeshFalseColors mesh(4 vertices, 1 faces)", "DrawMeshShaded mesh(4 vertices, 1 faces) White",
                "DrawCurve NurbsCurve DarkGray 2", "DrawCurve PolylineCurve DarkGray 2", "DrawBrepShaded brep(6 faces) White",
                "Draw3dText \"A\" Red" }, drawn.Skip(2));

            // Passing true bakes only the two meshes.
            conduit.Bake(doc, true);
            Assert.Equal(2, doc.Objects.OfType<Mesh>().Count());
            // Passing false bakes all five objects, so the meshes come to 4 with the two from the
            // first bake.
            conduit.Bake(doc, false);
            Assert.Equal(new[] { 4, 2, 1 }, new[] { doc.Objects.OfType<Mesh>().Count(), doc.Objects.OfType<Curve>().Count(), doc.Objects.OfType<Brep>().Count() });

            conduit.Purge();
            Assert.Equal(new[] { "BoundingBox empty", "ZoomExtentsBoundingBox empty" }, Redraw());
        }

        [Fact]
        public void WireframeDrawsMeshWiresAndUnmatchedTextColoursAreBlack()
        {
            // In Wireframe the coloured mesh is drawn as white wires and not in false colours.
            view.ActiveViewport.DisplayMode = new DisplayModeDescription("Wireframe");
            conduit.Add(Square(0, true), false);
            // Two texts with one colour do not match, so both are drawn black, even A, which has a
            // colour.
            conduit.Add(new List<Text3d> { new Text3d("A", Plane.WorldXY, 1), new Text3d("B", Plane.WorldXY, 1) },
                new List<Color> { Color.Red }, false);

            Assert.Equal(new[] { "DrawMeshWires mesh(4 vertices, 1 faces) White", "Draw3dText \"A\" Black", "Draw3dText \"B\" Black" },
                Redraw().Skip(2));
        }

        [Fact]
        public void NumericLegendHasItsBarTicksLabelsAndTitle()
        {
            ShowResult("U_Velocity_magnitude", 20);
            // Counted after setup, so only bitmaps made by the redraws below count.
            int undisposed = DisplayBitmap.Undisposed;

            // Skips the two box lines and the mesh draw, leaving only the legend.
            List<string> legend = Redraw().Skip(3).ToList();
            Redraw();
            Redraw();
            // Each redraw lets go of the bar bitmap the one before made.
            Assert.Equal(undisposed + 1, DisplayBitmap.Undisposed);
            Assert.Equal("DrawBitmap 500x20 at 500,940, #0000FF to #FF0000", legend[0]);
            Assert.Equal("Draw2dRectangle 500,940 500x20 Black 1 Transparent", legend[1]);
            // One tick per unit from 0 to 20 gives 21 lines.
            Assert.Equal(21, legend.Count(l => l.StartsWith("Draw2dLine")));
            // The 500 px bar spans 0 to 20, which is 25 px a unit, so the label for 15 sits at 500
            // + 375 = 875.
            Assert.Equal(new[] { 0, 5, 10, 15, 20 }.Select(v => $"Draw2dText \"{v}\" at {500 + 25 * v},978.75 centred 15 Black"),
                legend.Where(l => l.Contains(",978.75 ")));
            // 750 centres the title over the bar, which runs from x 500 to 1000.
            Assert.Equal("Draw2dText \"Velocity Magnitude - m/s\" at 750,921.25 centred 18 Black", legend.Last());
        }

        [Theory]
        [InlineData("Lawson_LDDC_Distress_U_gem", 2, "Lawson LDDC Distress and Safety Criteria GEM Velocity", "C -   >20m/s - Unsafe for All", "#00FF00")]
        [InlineData("NEN8100_COMFORT_criterion_U_max", 4, "NEN 8100 Comfort Criteria Max Velocity", "E - 5m/s >=20%  - Uncomfortable", "#0000FF")]
        [InlineData("London_LDDC", 5, "London LDDC Comfort Criteria", "S -  15m/s >0.022% - Unsafe", "#0000FF")]
        [InlineData("LAWSON_LDDC_criterion", 5, "London LDDC Comfort Criteria", "S -  15m/s >0.022% - Unsafe", "#0000FF")]
        [InlineData("LAWSON_LDDC_comfort_U_gem", 5, "Lawson LDDC Comfort Criteria GEM Velocity", "U - 10m/s >5% - Uncomfortable", "#0000FF")]
        [InlineData("LAWSON_2001_criterion", 6, "Lawson 2001 Comfort Criteria", "S - 20m/s >0.023% - Unsafe All", "#0000FF")]
        [InlineData("Lawson_criterion", 4, "Lawson Comfort Criteria", "E - 7.6m/s >=2% - Uncomfortable", "#0000FF")]
        [InlineData("Davenport_criterion", 5, "Davenport Comfort Criteria", "S - 15.1m/s >0.022% - Dangerous", "#0000FF")]
        [InlineData("NEN8100_DANGER_criterion", 2, "NEN 8100 Danger Criteria", "C - 15m/s >=0.30% - Dangerous", "#0000FF")]
        [InlineData("Davenport", 5, "Davenport", "U - 10m/s >5% - Uncomfortable", "#0000FF")]
        public void ComfortLegendShowsTheCriterionCategories(string variable, int max, string title, string lastLabel, string top)
        {
            ShowResult(variable, max);
            int undisposed = DisplayBitmap.Undisposed;

            List<string> legend = Redraw().Skip(3).ToList();
            Redraw();
            Assert.Equal(undisposed + 1, DisplayBitmap.Undisposed);
            // Comfort criteria get a vertical bar at the left edge, topped in green only for the
            // distress criteria.
            Assert.Equal($"DrawBitmap 25x166 at 25,801, {top} to #FF0000", legend[0]);
            // max + 1 ticks, one at each category boundary from 0 to max.
            Assert.Equal(max + 1, legend.Count(l => l.StartsWith("Draw2dLine")));
            Assert.Equal($"Draw2dText \"{lastLabel}\" at 62.5,959.5 lower-left 15 Black", legend[legend.Count - 3]);
            Assert.Equal($"Draw2dText \"{title}\" at 25,756 lower-left 18 Black", legend.Last());
        }

        [Fact]
        public void EitherDistressSpellingGetsTheDistressBarAndPurgeRedrawsNoLegend()
        {
            ShowResult("LAWSON_LDDC_Distress_U_gem", 2);
            // Index 3 is the first legend line, after the two boxes and the mesh draw.
            Assert.Equal("DrawBitmap 25x166 at 25,801, #00FF00 to #FF0000", Redraw()[3]);

            conduit.Purge();
            // Read without calling Redraw: Purge redraws by itself, and no legend is drawn once
            // the geometry is gone.
            Assert.Equal(new[] { "BoundingBox empty", "ZoomExtentsBoundingBox empty" }, view.Display.Drawn);
        }

        [Fact]
        public void NoLegendInWireframeInAnotherViewportOrWithoutVariable()
        {
            RhinoView other = doc.Views.Add(new Size(1500, 1000));
            ShowResult("U_Velocity_magnitude", 20);
            Redraw();
            Assert.Equal(3, other.Display.Drawn.Count);
            // 32 lines are the 3 base lines plus the legend's 29: bitmap, frame, 21 ticks, 5
            // labels and title; the second view gets no legend.
            Assert.Equal(32, view.Display.Drawn.Count);

            view.ActiveViewport.ViewportType = ViewportType.PageViewMainViewport;
            Assert.Equal(3, Redraw().Count);
            // The viewport type is restored first, so each of the three conditions is tested
            // alone.
            view.ActiveViewport.ViewportType = ViewportType.StandardModelingViewport;
            view.ActiveViewport.DisplayMode = new DisplayModeDescription("Wireframe");
            Assert.Equal(3, Redraw().Count);
            view.ActiveViewport.DisplayMode = new DisplayModeDescription("Shaded");
            conduit.Variable = null;
            Assert.Equal(3, Redraw().Count);
        }
    }
}
