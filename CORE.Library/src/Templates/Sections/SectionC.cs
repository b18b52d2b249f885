/*
 * Builds a closed C-shaped outline centred on the origin, with the web on the negative-x edge and
 * the flanges along the top and bottom, opening toward positive x. The constructors that take
 * dimensions store them and call BuildProfile, which rotates the loop and adds it. The
 * parameterless constructor builds nothing.
 */
using System;
using System.Collections.Generic;
using CORE.Library.Geometries;

namespace CORE.Library.Templates.Sections {
    [Serializable()]
    public class SectionC : Section {
        public double WebWidth { get; set; }
        public double FlangeDepth { get; set; }

        public SectionC() {

        }

        public SectionC(double overallDepth, double overallWidth, double flangeDepth, double webWidth) {
            this.OverallWidth = overallWidth;
            this.OverallDepth = overallDepth;
            this.FlangeDepth = flangeDepth;
            this.WebWidth = webWidth;
            BuildProfile();
        }

        public SectionC(double overallDepth, double overallWidth, double flangeDepth, double webWidth, double rotationAngle) {
            this.OverallWidth = overallWidth;
            this.OverallDepth = overallDepth;
            this.FlangeDepth = flangeDepth;
            this.WebWidth = webWidth;
            this.RotationAngle = rotationAngle;
            BuildProfile();
        }

        /// <summary>
        /// Traces eight corners counterclockwise from the top-left. For example, width 80, depth
        /// 200, flange 12 and web 7 give (-40,100), (-40,-100), (40,-100), (40,-88), (-33,-88),
        /// (-33,88), (40,88), (40,100). Profiles are not cleared first.
        /// </summary>
        public void BuildProfile() {
            List<Vertex> verts = new List<Vertex>();
            verts.Add(new Vertex(-(this.OverallWidth / 2), (this.OverallDepth / 2), 0));
            verts.Add(new Vertex(-(this.OverallWidth / 2), -(this.OverallDepth / 2), 0));
            verts.Add(new Vertex((this.OverallWidth / 2), -(this.OverallDepth / 2), 0));
            verts.Add(new Vertex((this.OverallWidth / 2), -((this.OverallDepth / 2) - this.FlangeDepth), 0));
            verts.Add(new Vertex(-((this.OverallWidth / 2) - this.WebWidth), -((this.OverallDepth / 2) - this.FlangeDepth), 0));
            verts.Add(new Vertex(-((this.OverallWidth / 2) - this.WebWidth), (this.OverallDepth / 2) - this.FlangeDepth, 0));
            verts.Add(new Vertex((this.OverallWidth / 2), (this.OverallDepth / 2) - this.FlangeDepth, 0));
            verts.Add(new Vertex((this.OverallWidth / 2), (this.OverallDepth / 2), 0));
            // Closes the loop with a copy of the first corner.
            verts.Add((Vertex)verts[0].Clone());
            Polyline loop = (Polyline)RotateProfile(new Polyline(verts));
            AddProfile(new Loop(loop));
        }
    }
}
