/*
 * Builds two mirrored angle outlines placed back to back on either side of the y axis, with Gap
 * between them and their flanges at the top pointing outward. OverallWidth spans the whole pair.
 * The constructors that take dimensions call BuildProfile, which rotates each outline separately
 * and adds the two as separate loops. The parameterless constructor builds nothing.
 */
using System;
using System.Collections.Generic;

using CORE.Library.Geometries;

namespace CORE.Library.Templates.Sections {
    [Serializable()]
    public class SectionDoubleAngle : Section {
        public double WebWidth { get; set; }
        public double FlangeDepth { get; set; }
        public double Gap { get; set; }

        public SectionDoubleAngle() {

        }

        public SectionDoubleAngle(double overallDepth, double overallWidth, double flangeDepth, double webWidth, double gap) {
            this.OverallWidth = overallWidth;
            this.OverallDepth = overallDepth;
            this.FlangeDepth = flangeDepth;
            this.WebWidth = webWidth;
            this.Gap = gap;
            BuildProfile();
        }

        public SectionDoubleAngle(double overallDepth, double overallWidth, double flangeDepth, double webWidth, double gap, double rotationAngle) {
            this.OverallWidth = overallWidth;
            this.OverallDepth = overallDepth;
            this.FlangeDepth = flangeDepth;
            this.WebWidth = webWidth;
            this.Gap = gap;
            this.RotationAngle = rotationAngle;
            BuildProfile();
        }

        /// <summary>
        /// vertsL holds the angle on the positive-x side and vertsR its mirror on the negative-x
        /// side, and both are traced counterclockwise. For example, width 200, depth 100, flange
        /// 10, web 10 and gap 10 give (5,50), (5,-50), (15,-50), (15,40), (100,40), (100,50) and
        /// (-5,50), (-100,50), (-100,40), (-15,40), (-15,-50), (-5,-50). With a gap of zero the two
        /// loops share an edge on x = 0.
        /// </summary>
        public void BuildProfile() {
            List<Vertex> vertsL = new List<Vertex>();
            List<Vertex> vertsR = new List<Vertex>();
            vertsL.Add(new Vertex((this.Gap / 2), (this.OverallDepth / 2), 0));
            vertsL.Add(new Vertex((this.Gap / 2),-(this.OverallDepth / 2), 0));
            vertsL.Add(new Vertex((this.Gap / 2)+this.WebWidth, -(this.OverallDepth / 2), 0));
            vertsL.Add(new Vertex((this.Gap / 2) + this.WebWidth, (this.OverallDepth / 2) - this.FlangeDepth, 0));
            vertsL.Add(new Vertex((this.OverallWidth/2), (this.OverallDepth / 2) - this.FlangeDepth, 0));
            vertsL.Add(new Vertex((this.OverallWidth/2), (this.OverallDepth / 2), 0));
            vertsL.Add((Vertex)vertsL[0].Clone());

            vertsR.Add(new Vertex(-(this.Gap / 2), (this.OverallDepth / 2), 0));
            vertsR.Add(new Vertex(-(this.OverallWidth / 2), (this.OverallDepth / 2), 0));
            vertsR.Add(new Vertex(-(this.OverallWidth / 2), (this.OverallDepth / 2) - this.FlangeDepth, 0));
            vertsR.Add(new Vertex(-((this.Gap / 2)+this.WebWidth), (this.OverallDepth / 2) - this.FlangeDepth, 0));
            vertsR.Add(new Vertex(-((this.Gap / 2) + this.WebWidth), -(this.OverallDepth / 2), 0));
            vertsR.Add(new Vertex(-(this.Gap / 2), -(this.OverallDepth / 2), 0));
            vertsR.Add((Vertex)vertsR[0].Clone());


            // Each polyline is rotated on its own and becomes its own Loop; earlier profiles are
            // not cleared.
            Polyline loopL = (Polyline)RotateProfile(new Polyline(vertsL));
            Polyline loopR = (Polyline)RotateProfile(new Polyline(vertsR));

            AddProfile(new Loop(loopL));
            AddProfile(new Loop(loopR));
        }
    }
}
