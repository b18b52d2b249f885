/*
 * Makes a circular section, either as a true circle curve or as a polygon that approximates one.
 * Width and depth are set to the diameter and OverallRadius to half of it. Both builders clear
 * existing profiles before adding their single loop.
 */
using System;
using System.Collections.Generic;
using CORE.Library.Geometries;


namespace CORE.Library.Templates.Sections {
    [Serializable()]
    public class SectionCircle : Section {
        public double OverallRadius { get; set; }

        public SectionCircle() {
        }
        //Builds a SectionCircle based on a passed diameter
        public SectionCircle(double overallDiameter) {
            this.OverallWidth = overallDiameter;
            this.OverallDepth = overallDiameter;
            this.OverallRadius = overallDiameter / 2;
            BuildProfile();
        }
        //Builds a SectionCircle based on a passed diameter and divisions
        public SectionCircle(double overallDiameter, int Divisions) {
            this.OverallWidth = overallDiameter;
            this.OverallDepth = overallDiameter;
            this.OverallRadius = overallDiameter / 2;
            BuildPolyline(Divisions);
        }

        public void BuildProfile() {
            // All three points lie at distance OverallRadius from the origin, at 0°, 180° and 90°.
            Circle circle = new Circle(new Vertex(OverallRadius, 0, 0), new Vertex(-OverallRadius, 0, 0), new Vertex(0, OverallRadius, 0));
            List<ACurve> circleList = new List<ACurve>(); circleList.Add(circle);
            Clear();
            AddProfile(new Loop(circleList));
        }

        void BuildPolyline(int Divisions) {
           
            var cir =  new Polyline(BuildCircle(Divisions, this.OverallRadius));
            Clear();
            AddProfile(new Loop(cir));
        }

        List<Vertex> BuildCircle(int Divisions, double Radius) {
            List<Vertex> verts = new List<Vertex>();
            // The segment count is always a multiple of four, so the quadrant points are included.
            // For example, 0 divisions gives 4 segments at 90° steps, and 2 divisions gives 12
            // segments at 30° steps.
            int Segments = ((Divisions + 1) * 4);
            double Step = ((1.0 / Segments) * Math.PI * 2);
            // Segments + 1 points run from angle 0 to a full turn, so the last point comes back to
            // the start at (0, Radius).
            for (int i = 0; i < Segments + 1; i++) {
                verts.Add(new Vertex(Radius * Math.Sin(i * Step), Radius * Math.Cos(i * Step), 0));
            }
            // Using sine for x and cosine for y walks clockwise from the top; reversing the list
            // makes the loop counterclockwise, like the hand-built sections here.
            verts.Reverse();   
            return verts;
        }
    }
}
