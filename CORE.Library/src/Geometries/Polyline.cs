/*
 * Treats an ordered vertex list as a chain of straight segments, closed when the last vertex
 * repeats the first. Length, segment and edge queries build new Line objects from consecutive
 * vertices on demand, while the manipulation methods either edit coords in place or replace it
 * with a new Coordinates list. CloseCurve and OpenCurve add or drop the repeated last vertex, and
 * ShiftPolyline opens the curve, rotates the vertices and closes it again so the duplicate follows
 * the new first vertex.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace CORE.Library.Geometries
{
    [Serializable]
    public class Polyline : ACurve
    {
        #region Constructors

        public Polyline() : base(new List<Vertex>())
        {
        }

        public Polyline(List<Vertex> ControlPoints) : base(ControlPoints)
        {
        }

        /// <summary>
        /// Closing appends a clone of the first vertex, so the list grows by one.
        /// </summary>
        public Polyline(List<Vertex> ControlPoints, bool closeCurve) : base(ControlPoints)
        {
            if (closeCurve == true)
            {
                CloseCurve();
            }
        }
        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Computational Geometry

        public override Vertex GetStartPoint()
        {
            return coords.First();
        }

        public Vertex GetCentroid()
        {
            return Utilities.GetCentroid(this.coords);
        }

        public Vertex GetAverageVertex()
        {
            return Utilities.GetAverageVertex(this.coords);
        }

        /// <summary>
        /// Trapezoid sum against the X axis using only X and Y; pairs run from each vertex to the
        /// next with no wrap from last to first, so the closing vertex must be present for a full
        /// area.
        /// </summary>
        public double GetArea()
        {
            double area = 0;

            // calculates the area of one trapezoid and adds it to the total.
            for (int i = 0; i < coords.Count - 1; i++)
            {
                // For the closed square (0,0),(1,0),(1,1),(0,1),(0,0) the terms are 0, 0, -1 and
                // 0, and Abs turns -1 into an area of 1 whatever the winding.
                area += ((coords[i + 1].X - coords[i].X) * (coords[i + 1].Y + coords[i].Y) / 2);
            }
            return Math.Abs(area);
        }

        public override double Length
        {
            get
            {
                // Sums the lengths of the lines built by GetSegments, so a polyline with fewer
                // than two vertices has length 0.
                return GetSegments().Sum(item => item.Length);
            }
        }

        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Queries

        public override bool Equals(AGeometry geometry, Vector tolerance)
        {
            // The exact type, vertex count and each vertex in the same order must match within
            // tolerance, so a reversed or shifted copy of the same shape is not equal.
            if (geometry.GetType() == typeof(Polyline))
            {
                Polyline poly = (Polyline)geometry;
                if (poly.coords.Count != this.coords.Count)
                {
                    return false;
                }
                for (int i = 0, l = poly.coords.Count; i < l; i++)
                {
                    if (this.coords[i].Equals(poly.coords[i], tolerance) == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Prediactes
        public bool EnclosesPolyline(Polyline otherPLine)
        {
            // Every vertex of the other polyline must test inside; a null answer counts as
            // outside, the loop never stops early, and an other polyline with no vertices gives
            // true.
            bool isInside = true;
            foreach (Vertex vertex in otherPLine.Points)
            {
                bool? inside = vertex.IsInClosedPolyline(this);
                if (inside != null)
                {
                    if (inside == false)
                    {
                        isInside = false;
                    }
                }
                else
                {
                    isInside = false;
                }
            }
            return isInside;
        }
        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Manipulations

        public void AddPoint(Vertex point)
        {
            this.coords.Add(point);
        }

        public void RemovePointAt(int index)
        {
            this.coords.RemoveAt(index);
        }

        public Vertex PointAt(int index)
        {
            return coords[index];
        }

        /// <summary>
        /// Each point is compared with the last point kept, so a run of small steps is kept where
        /// it spans more than the tolerance. An empty polyline throws.
        /// </summary>
        public void RemoveZeroLengthSegments(double tolerance = 0)
        {
            List<Vertex> temp = new List<Vertex>();
            temp.Add(this.coords[0]);
            for (int i = 1; i < this.coords.Count; i++)
            {
                // With tolerance 1 and points at x = 0, 0.6, 1.2, the point at 0.6 is within 1 of
                // 0 and is dropped, then 1.2 is measured against 0, not 0.6, and is kept.
                if (temp[temp.Count - 1].DistanceTo(coords[i]) > tolerance)
                {
                    temp.Add(coords[i]);
                }
            }
            this.coords = new Coordinates(temp);
        }

        public List<ACurve> GetSegments()
        {
            List<ACurve> segs = new List<ACurve>();
            for (int i = 0; i < this.coords.Count - 1; i++)
            {
                // Each segment is built on the vertex objects of coords rather than copies.
                segs.Add(new Line(this.coords[i], this.coords[i + 1]));
            }


            return segs;
        }

        /// <summary>
        /// Will return the line starting at the point with the same index, or null if the index is out of range
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Line GetEdge(int index)
        {
            // Valid indices run from 0 to Count - 2, since edge i ends at vertex i + 1.
            if (index <= this.coords.Count - 2 & index >= 0)
            {
                return new Line(this.coords[index], this.coords[index + 1]);
            }
            else
            {
                return null;
            }
        }

        public void MergeAlignedLineSegments()
        {
            // Tolerance double.Epsilon means the ends of two aligned lines must practically
            // coincide to pick a specific end pairing.
            MergeAlignedLineSegments(double.Epsilon);
        }

        public void MergeAlignedLineSegments(double tolerance)
        {
            List<ACurve> segs = GetSegments();

            // With one segment or none there is nothing to merge, and coords is left as it was.
            if (segs.Count <= 1)
            {
                return;
            }

            // Each pair of adjacent lines with equal unit directions becomes one line; stepping i
            // back tests the merged line against the next one, so (0,0),(1,0),(2,0),(2,1) merges
            // to (0,0),(2,0),(2,1).
            for (int i = 1; i < segs.Count; i++)
            {
                if (segs[i - 1].GetType() == typeof(Line) && segs[i].GetType() == typeof(Line))
                {
                    Line a = (Line)segs[i - 1];
                    Line b = (Line)segs[i];
                    Vector aV = a.Direction;
                    aV.Normalize();
                    Vector bV = b.Direction;
                    bV.Normalize();
                    double angV = Vector.GetAngleBetween(aV, bV);

                    if (aV.Equals(bV, null))
                    {
                        // If no pair of ends lies within tolerance, these defaults from a's start
                        // to b's end are kept.
                        Vertex p1 = a.GetStartPoint();
                        Vertex p2 = b.GetEndPoint();

                        if (a.GetEndPoint().DistanceTo(b.GetStartPoint()) <= tolerance)
                        {
                            p1 = a.GetStartPoint();
                            p2 = b.GetEndPoint();
                        }
                        else if (a.GetEndPoint().DistanceTo(b.GetEndPoint()) <= tolerance)
                        {
                            p1 = a.GetStartPoint();
                            p2 = b.GetStartPoint();
                        }
                        else if (a.GetStartPoint().DistanceTo(b.GetStartPoint()) <= tolerance)
                        {
                            p1 = a.GetEndPoint();
                            p2 = b.GetEndPoint();
                        }
                        else if (a.GetStartPoint().DistanceTo(b.GetEndPoint()) <= tolerance)
                        {
                            p1 = a.GetEndPoint();
                            p2 = b.GetStartPoint();
                        }

                        segs[i - 1] = new Line(p1, p2);
                        segs.RemoveAt(i);
                        i--;
                    }
                }
            }

            // The new vertex list is the first segment's start followed by each segment's end,
            // giving one more vertex than there are segments.
            List<Vertex> newVerts = new List<Vertex>();
            newVerts.Add(segs[0].Start);
            foreach (ACurve aC in segs)
            {
                newVerts.Add(aC.End);
            }

            coords = new Coordinates(newVerts);
        }

        public void OpenCurve()
        {
            // Removes only the last vertex, and only when the curve reports itself closed.
            if (IsClosed)
            {
                coords.RemoveAt(coords.Count - 1);
            }
        }

        /// <summary>
        /// Duplicates the first point at the end if the curve is not already closed.
        /// </summary>
        public void CloseCurve()
        {
            // The appended vertex is a clone, so moving the first vertex later does not move the
            // closing one.
            if (!IsClosed)
            {
                this.coords.Add((Vertex)coords[0].Clone());
            }
        }

        public void Flip()
        {
            coords = new Coordinates(coords.Reverse().ToList());
        }

        public void ShiftPolyline(int ShiftValue)
        {
            // The closed state is recorded first so the closing duplicate can be restored after
            // rotating the open vertex list.
            bool wasClosed = IsClosed;
            //have to open it so it doesn't shift the last point with the other loop
            OpenCurve();
            List<Vertex> wipTemp = coords.ToList();
            if (ShiftValue != 0)
            {
                int steps = Math.Abs(ShiftValue);
                int sign = ShiftValue / steps; // this makes direction correct and value 1 or -1
                // The shift is reduced modulo the open vertex count: with A,B,C,D a shift of 1
                // gives B,C,D,A, of 5 also gives B,C,D,A, and of -1 gives D,A,B,C. A nonzero shift
                // on an empty polyline divides by zero.
                ShiftValue = (steps % coords.Count) * sign;
                if (ShiftValue > 0) // to the Right
                {
                    List<Vertex> temp = wipTemp.GetRange(0, ShiftValue);
                    wipTemp.AddRange(temp);
                    wipTemp.RemoveRange(0, ShiftValue);
                }
                else if (ShiftValue < 0) // to the left
                {
                    ShiftValue = Math.Abs(ShiftValue);
                    List<Vertex> temp1 = wipTemp.GetRange(wipTemp.Count - ShiftValue, ShiftValue);
                    wipTemp.InsertRange(0, temp1);
                    wipTemp.RemoveRange(wipTemp.Count - ShiftValue, ShiftValue);
                }
            }
            coords = new Coordinates(wipTemp);
            if (wasClosed)
            {
                CloseCurve();
            }

        }

        /// <summary>
        /// Will return a line between two indices. Needs to be the absolute value of 1(sequential points)
        /// to not yield null.
        /// </summary>
        /// <param name="PointIndexA"></param>
        /// <param name="PointIndexB"></param>
        /// <returns></returns>
        public Line GetEdge(int PointIndexA, int PointIndexB)
        {
            // The indices must differ by exactly 1 in either order, and the line runs from A to B,
            // so (2,1) gives the edge from vertex 2 back to vertex 1.
            if (Math.Abs(PointIndexA - PointIndexB) == 1)
            {
                if (PointIndexA <= coords.Count - 1 & PointIndexA >= 0 && PointIndexB <= coords.Count - 1 & PointIndexB >= 0)
                {
                    return new Line(this.coords[PointIndexA], this.coords[PointIndexB]);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }


        #endregion

        /////////////////////////////////////////////////////////////////////
        #region System
        public override AGeometry Clone()
        {
            Polyline pline = new Polyline();
            // Every vertex is cloned, so the copy shares no vertices with this polyline.
            pline.coords = new Coordinates(this.coords.Select(c => c.Clone() as Vertex).ToList());
            return pline;
        }
        #endregion

        /////////////////////////////////////////////////////////////////////
        #region Private Methods
        private List<Vertex> CheckPieceForIntersections(List<Vertex> piece)
        {
            // The last segment is built from the final vertex back to the one before it; at least
            // two vertices are needed.
            Line firstSeg = new Line(piece[0], piece[1]), lastSeg = new Line(piece[piece.Count - 1], piece[piece.Count - 2]);

            Vertex intersection = firstSeg.LineLineIntersection(lastSeg, 0.001);
            List<Vertex> temp = new List<Vertex>();
            // If the first and last segments cross within 0.001, the inner vertices are reversed
            // while both ends stay: P0,P1,P2,P3 becomes P0,P2,P1,P3.
            if (intersection == null) { return piece; }
            else
            {
                temp.Add(piece[0]);
                for (int ii = piece.Count - 2; ii > 0; ii--)
                {
                    temp.Add(piece[ii]);
                }
                temp.Add(piece[piece.Count - 1]);
                return temp;
            }
        }

        #endregion

        /// <summary>
        /// Returns a new list, so adding to or removing from it leaves the polyline unchanged,
        /// though the vertices themselves are shared.
        /// </summary>
        public List<Vertex> ControlPoints { get { return this.coords.ToList(); } }
    }
}
