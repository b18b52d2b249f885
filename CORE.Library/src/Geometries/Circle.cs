/*
 * Defines a circle by three points on it, kept in order in the base coordinates. Plane is rebuilt
 * from those points, and Center finds where the perpendicular bisectors of chords p1-p2 and p2-p3
 * meet inside that plane; Radius is the distance from that center to the first point. Nothing is
 * cached, so every read of Center or Radius rebuilds the plane and both rays.
 */
using System;
using CORE.Library.Geometries.Datas;

namespace CORE.Library.Geometries
{
    [System.Serializable]
    public class Circle : ACurve
    {
        ///////////////////////////////////////////////////////////
        #region Constructors

        public Circle(Vertex p1, Vertex p2, Vertex p3) : base(new Vertex[] { p1, p2, p3 })
        {
        }

        #endregion

        ///////////////////////////////////////////////////////////
        #region Methods

        ///////////////////////////////////////////////////////////
        #region Computational Geometry
        public Vertex Center
        {
            get
            {
                Plane pln = this.Plane;
                Vector normal = pln.Normal;

                Vector v1 = coords[0].VectorTo(coords[1]);
                Vector v2 = coords[1].VectorTo(coords[2]);

                Vertex P1 = coords[0] + v1 / 2;
                Vertex P2 = coords[1] + v2 / 2;

                // The normal crossed with a chord gives a direction in the plane perpendicular to
                // that chord; starting from the chord midpoints, the two rays meet at the point
                // equally far from all three points.
                Ray r1 = new Ray(P1, normal.CrossProduct(v1));
                Ray r2 = new Ray(P2, normal.CrossProduct(v2));

                return r1.IntersectionWith(r2);
            }
        }

        public double Radius
        {
            get
            {
                return Center.DistanceTo(coords[0]);
            }
        }

        #endregion

        ///////////////////////////////////////////////////////////
        #region Data Conversion

        public Plane Plane
        {
            get
            {
                return new Plane(coords[0], coords[1], coords[2]);
            }
        }

        #endregion

        ///////////////////////////////////////////////////////////
        #region System
        public override AGeometry Clone()
        {
            // Each of the three points is cloned, with Start and End taking the first and third
            // places, so the copy shares no vertices with this circle.
            return new Circle(Start.Clone() as Vertex, coords[1].Clone() as Vertex, End.Clone() as Vertex);
        }
        #endregion

        #endregion
    }
}
