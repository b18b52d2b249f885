/*
 * Builds every section kind and checks its outline profiles: how many there are, their point
 * counts, closure, net area, and the width GetBounds reports. Area sums the area of each loop's
 * first curve and subtracts loops marked interior, so hollow sections net out their holes. Further
 * tests check that rotation and justification move the profile, and that profile clones and
 * surfaces compare as expected.
 */
using System;
using System.Linq;
using CORE.Library.Geometries;
using CORE.Library.Templates.Sections;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class SectionTests
    {
        static double Area(Section section)
        {
            // Each profile is a list of loops, and the first curve of each loop is taken as a
            // closed polyline.
            return section.SectionProfiles.SelectMany(p => p).Sum(loop => (loop.IsInterior ? -1 : 1) * ((Polyline)loop[0]).GetArea());
        }

        [Fact]
        public void EachSectionKindBuildsItsOutlineProfile()
        {
            var sections = new Section[]
            {
                new SectionAngle(4, 3, 0.5, 0.25), new SectionC(10, 4, 1, 0.5), new SectionDoubleAngle(4, 6, 0.5, 0.25, 0.5),
                new SectionDoubleChannel(300, 200, 15, 10, 20), new SectionI(10, 6, 1, 0.5, 1), new SectionRectangle(10, 4),
                new SectionT(10, 6, 1, 0.5), new SectionTube(10, 20, 1, 2), new SectionCircle(4, 2), new SectionPipe(4, 0.5, 2)
            };
            // These rows line up with the sections array by index.
            int[] profiles = { 1, 1, 2, 2, 1, 1, 1, 1, 1, 1 };
            int[] points = { 7, 9, 7, 9, 13, 5, 9, 5, 13, 13 };
            // The circle's 13 points close a 12-sided polygon. With radius 2 its area is 12 · ½ ·
            // 2² · sin 30° = 12, not π · 4.
            double[] areas = { 2.375, 12, 4.5, 10800, 16, 40, 10.5, 72, 12, 5.25 };
            // GetBounds measures the first profile only: one of the two angles or channels.
            double[] widths = { 3, 4, 2.75, 90, 6, 4, 6, 20, 4, 4 };
            for (int i = 0; i < sections.Length; i++)
            {
                Assert.Equal(profiles[i], sections[i].SectionProfiles.Count);
                var outline = (Polyline)sections[i].SectionProfiles[0][0][0];
                Assert.Equal(points[i], outline.Points.Count);
                Assert.True(outline.IsClosed);
                Assert.Equal(areas[i], Area(sections[i]), 9);
                sections[i].GetBounds();
                Assert.Equal(widths[i], sections[i].OverallWidth, 9);
            }

            // Without the second argument, a circle section holds a true Circle rather than a
            // polygon.
            var circle = (Circle)new SectionCircle(4).SectionProfiles[0][0][0];
            Assert.Equal(2, circle.Radius, 9);
            var pipe = new SectionPipe(4, 0.5).SectionProfiles.Single();
            Assert.Equal(2, ((Circle)pipe[0][0]).Radius, 9);
            Assert.Equal(1.5, ((Circle)pipe[1][0]).Radius, 9);
            // The pipe's inner circle is its second loop and is flagged as interior.
            Assert.True(pipe[1].IsInterior);
            // A custom section starts with no profiles.
            Assert.Empty(new SectionCustom().SectionProfiles);
        }

        [Fact]
        public void SectionsRotateAndJustify()
        {
            var turned = new SectionRectangle(10, 4, Math.PI / 2);
            turned.GetBounds();
            // A quarter turn of the 10 by 4 rectangle swaps its width and depth. Unturned, its
            // width is 4, as the table above shows.
            Assert.Equal(10, turned.OverallWidth, 9);
            Assert.Equal(4, turned.OverallDepth, 9);

            var rectangle = new SectionRectangle(10, 4);
            // BottomLeft places the box's lower-left corner on the origin.
            rectangle.UpdateJustification(Section.Justification.BottomLeft);
            GeometryAssert.Near(0, 0, 0, rectangle.SectionProfiles[0].GetBoundingBox().Min);
            rectangle.UpdateJustification(Section.Justification.TopRight);
            GeometryAssert.Near(-2, -5, 0, rectangle.SectionProfiles[0].GetBoundingBox().Min);
            rectangle.SectionJustification = Section.Justification.Centroid;
            // With centroid justification no offset is needed.
            Assert.True(rectangle.JustifyProfile().IsZero);
            rectangle.UpdateRotation(Math.PI / 2);
            // A quarter turn of the centred 4 × 10 box gives a 10 × 4 box with minimum (−5,−2).
            GeometryAssert.Near(-5, -2, 0, rectangle.SectionProfiles[0].GetBoundingBox().Min);

            var angle = new SectionAngle(4, 3, 0.5, 0.25);
            // Rebuilding the column profile still leaves exactly one profile.
            angle.BuildColumnProfile();
            Assert.Single(angle.SectionProfiles);
            GeometryAssert.Near(-1.25, 2, 0, ((Polyline)angle.SectionProfiles[0][0][0]).Points[4]);
        }

        [Fact]
        public void ProfileCopiesKeepTheirNamesAndSurfacesCompareWithinTolerance()
        {
            var profile = new SectionRectangle(10, 4).SectionProfiles[0];
            profile.Name = "R10x4";
            profile.Type = "Rectangle";
            profile.Catalog = "Metric";
            var copy = (Profile)profile.Clone();
            // Even with a null tolerance the clone is equal, and Clone carries Catalog across.
            Assert.True(copy.Equals(profile, null));
            Assert.Equal("Metric", copy.Catalog);

            var surface = new ASurface(new Line(new Vertex(0, 0, 0), new Vertex(1, 0, 0)));
            var near = new ASurface(new Line(new Vertex(0, 0, 0), new Vertex(1.05, 0, 0)));
            Assert.True(near.Equals(surface, new Vector(0.1, 0.1, 0.1)));
            // Given null instead of a tolerance, the 0.05 gap makes the surfaces unequal.
            Assert.False(near.Equals(surface, null));
        }
    }
}
