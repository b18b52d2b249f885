/*
 * Keeps an axis-aligned box as two corner vertices, min and max, and grows it one point at a time
 * through AddPoint, which the curve constructor also uses. The empty constructor starts min at
 * double.MaxValue and max at double.MinValue, so the first added point sets both corners. The
 * vertex-list constructor sorts each axis instead and takes the extremes. Volume, DiagonalLength
 * and the containment checks read the two corners, while AddBuffer changes them in place and
 * ConvertUnits replaces them.
 */
using System;
using CORE.Library.Units;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Library.Geometries
{
    [Serializable]
    public class BoundingBox
    {
        /////////////////////////////////////////////////////////////////////
        #region Constructors
        public BoundingBox()
        {
            // initialize with double.max and double.min
            this.min = new Vertex(double.MaxValue, double.MaxValue, double.MaxValue);
            // Min starts above max on every axis, so IsContained is false for any point until a
            // point is added, and Volume comes out as infinity because double.MaxValue minus
            // double.MinValue overflows.
            this.max = new Vertex(double.MinValue, double.MinValue, double.MinValue);
        }

        /// <summary>
        /// The corners are stored as given, with no check that min lies below max on each axis.
        /// </summary>
        public BoundingBox(Vertex min, Vertex max)
        {
            this.min = min;
            this.max = max;
        }

        public BoundingBox(IEnumerable<ACurve> crvs)
        {
            // initialize with double.max and double.min
            this.min = new Vertex(double.MaxValue, double.MaxValue, double.MaxValue);
            this.max = new Vertex(double.MinValue, double.MinValue, double.MinValue);

            foreach (ACurve item in crvs)
            {
                // Every point of every curve goes through AddPoint; an empty collection leaves the
                // inverted starting box.
                foreach (var point in item.Points)
                {
                    AddPoint(point);
                }
            }
        }

        /// <summary>
        /// This will replace a bunch of checks with the same basic premise. This will take a list of veretices, order them based upon their X,Y,Z
        /// values, and take the first and last as min and max vertexts.
        /// </summary>
        /// <param name="verts"></param>
        public BoundingBox(IEnumerable<Vertex> verts)
        {
            // Each axis is sorted on its own, so the corners need not be input vertices: (0,5,0)
            // and (3,1,2) give min (0,1,0) and max (3,5,2). An empty sequence makes First throw,
            // and verts is enumerated three times.
            List<double> xs = verts.Select(v => v.X).ToList();
            xs.Sort();
            List<double> ys = verts.Select(v => v.Y).ToList();
            ys.Sort();
            List<double> zs = verts.Select(v => v.Z).ToList();
            zs.Sort();

            this.min = new Vertex(xs.First(), ys.First(), zs.First());
            this.max = new Vertex(xs.Last(), ys.Last(), zs.Last());
        }

        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Methods
        public void AddPoint(Vertex v)
        {
            // check for min
            if (this.min.X > v.X) { this.min.X = v.X; }
            // Min and max are tested separately, not as if and else, so a single point after the
            // inverted start sets both corners at once.
            if (this.min.Y > v.Y) { this.min.Y = v.Y; }
            if (this.min.Z > v.Z) { this.min.Z = v.Z; }

            // check for max
            if (this.max.X < v.X) { this.max.X = v.X; }
            if (this.max.Y < v.Y) { this.max.Y = v.Y; }
            if (this.max.Z < v.Z) { this.max.Z = v.Z; }
        }

        public void AddPoints(IEnumerable<Vertex> vs)
        {
            foreach (var item in vs)
            {
                AddPoint(item);
            }
        }

        /// <summary>
        /// Each side moves out by val, so every extent grows by twice val: a box from 0 to 10 with
        /// val 1 becomes -1 to 11, and a negative val shrinks the box.
        /// </summary>
        public void AddBuffer(double val)
        {
            this.min.X -= val;   // min x
            this.min.Y -= val;   // min y
            this.min.Z -= val;   // min z

            this.max.X += val;   // max x
            this.max.Y += val;   // max y
            this.max.Z += val;   // max z
        }

        /// <summary>
        /// The tests are inclusive at both ends, so a point lying on a face counts as contained.
        /// </summary>
        public bool IsContained(Vertex point)
        {
            return IsXContained(point.X) && IsYContained(point.Y) && IsZContained(point.Z);
        }

        public bool IsXContained(double val)
        {
            return (val >= min.X && val <= max.X);
        }

        public bool IsYContained(double val)
        {
            return (val >= min.Y && val <= max.Y);
        }

        public bool IsZContained(double val)
        {
            return (val >= min.Z && val <= max.Z);
        }
        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Properties
        public Vertex Min { get { return this.min; } }

        public Vertex Max { get { return this.max; } }

        /// <summary>
        /// Abs makes the result independent of corner order; extents of 2, 3 and 4 give 24.
        /// </summary>
        public double Volume
        {
            get
            {
                return
                Math.Abs(Min.X - Max.X) *
                Math.Abs(Min.Y - Max.Y) *
                Math.Abs(Min.Z - Max.Z);
            }
        }

        /// <summary>
        /// Extents of 3, 4 and 0 give sqrt(9 + 16 + 0) = 5.
        /// </summary>
        public double DiagonalLength
        {
            get
            {
                return
                Math.Sqrt(
                    Math.Pow(Math.Abs(Min.X - Max.X), 2) +
                    Math.Pow(Math.Abs(Min.Y - Max.Y), 2) +
                    Math.Pow(Math.Abs(Min.Z - Max.Z), 2));
            }
        }
        #endregion
         
        /////////////////////////////////////////////////////////////////////
        #region Unit Conversions
        public void ConvertUnits(LinearUnit from, LinearUnit to)
        {
            if (from == to) { return; }
            // The factor for one unit is found once and multiplies every coordinate; both corners
            // are then replaced with new vertices rather than edited.
            double val = CORE.Library.Units.Convert.Linear(1, from, to);

            min = new Vertex(min.X * val, min.Y * val, min.Z * val);
            max = new Vertex(max.X * val, max.Y * val, max.Z * val);
        }
        #endregion

        #region Fields
        private Vertex min;
        private Vertex max;
        #endregion
    }
}
