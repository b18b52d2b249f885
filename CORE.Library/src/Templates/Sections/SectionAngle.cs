/*
 * Builds a closed L-shaped outline for an angle section, centred on the origin in the XY plane,
 * from the overall width and depth and the thickness of each leg. The constructors that take
 * dimensions store them and then call BuildProfile, which rotates the outline and adds it as one
 * loop. The parameterless constructor leaves every dimension at zero and builds nothing.
 * BuildColumnProfile makes the mirrored L and clears existing profiles first, so it replaces the
 * loop that BuildProfile added.
 */
using System;
using System.Collections.Generic;

using CORE.Library.Geometries;

namespace CORE.Library.Templates.Sections {
    [Serializable()]
    public class SectionAngle : Section {
        public double WebWidth { get; set; }
        public double FlangeDepth { get; set; }

        public SectionAngle() {

        }

        public SectionAngle(double overallDepth, double overallWidth, double flangeDepth, double webWidth) {
            this.OverallWidth = overallWidth;
            this.OverallDepth = overallDepth;
            this.FlangeDepth = flangeDepth;
            this.WebWidth = webWidth;
            BuildProfile();
        }

        public SectionAngle(double overallDepth, double overallWidth, double flangeDepth, double webWidth, double rotationAngle) {
            this.OverallWidth = overallWidth;
            this.OverallDepth = overallDepth;
            this.FlangeDepth = flangeDepth;
            this.WebWidth = webWidth;
            // RotationAngle is assigned before BuildProfile runs, so any use of it during the
            // build sees the new value.
            this.RotationAngle = rotationAngle;
            BuildProfile();
        }

        /// <summary>
        /// Traces the outline counterclockwise, with the full-depth leg on the right edge and the
        /// flange along the bottom. For example, width 100, depth 150, flange 10 and web 8 give
        /// (-50,-75), (50,-75), (50,75), (42,75), (42,-65), (-50,-65). Earlier profiles are not
        /// cleared, so a second call adds a second loop.
        /// </summary>
        public void BuildProfile() {
            List<Vertex> verts = new List<Vertex>();
            verts.Add(new Vertex(-(this.OverallWidth / 2), -(this.OverallDepth / 2), 0));
            verts.Add(new Vertex((this.OverallWidth / 2), -(this.OverallDepth / 2), 0));
            verts.Add(new Vertex((this.OverallWidth / 2), (this.OverallDepth / 2), 0));
            verts.Add(new Vertex((this.OverallWidth / 2)-this.WebWidth, (this.OverallDepth / 2), 0));
            verts.Add(new Vertex((this.OverallWidth / 2) - this.WebWidth, -(this.OverallDepth / 2) + this.FlangeDepth, 0));
            verts.Add(new Vertex(-(this.OverallWidth / 2), -(this.OverallDepth / 2) + this.FlangeDepth, 0));
            // Closes the polyline by repeating the first corner as a separate copy rather than the
            // same object.
            verts.Add((Vertex)verts[0].Clone());
            Polyline loop = (Polyline)RotateProfile(new Polyline(verts));
            AddProfile(new Loop(loop));
        }

        /// <summary>
        /// The same dimensions give the mirror image, with the full-depth leg on the left edge:
        /// (-50,-75), (50,-75), (50,-65), (-42,-65), (-42,75), (-50,75).
        /// </summary>
        public void BuildColumnProfile() {
            List<Vertex> verts = new List<Vertex>();
            verts.Add(new Vertex(-(this.OverallWidth / 2), -(this.OverallDepth / 2), 0));
            verts.Add(new Vertex((this.OverallWidth / 2), -(this.OverallDepth / 2), 0));
            verts.Add(new Vertex((this.OverallWidth / 2), -(this.OverallDepth / 2)+this.FlangeDepth, 0));
            verts.Add(new Vertex(-((this.OverallWidth / 2) - this.WebWidth), -(this.OverallDepth / 2) + this.FlangeDepth, 0));
            verts.Add(new Vertex(-((this.OverallWidth / 2) - this.WebWidth), (this.OverallDepth / 2), 0));
            verts.Add(new Vertex(-(this.OverallWidth / 2), (this.OverallDepth / 2), 0));
            verts.Add((Vertex)verts[0].Clone());
            Polyline loop = (Polyline)RotateProfile(new Polyline(verts));
            // Clearing before the add means this replaces whatever BuildProfile or an earlier call
            // left behind.
            SectionProfiles.Clear();
            AddProfile(new Loop(loop));
        }
    }
}
