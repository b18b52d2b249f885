/*
 * Holds the four points of one cubic Bezier span, stored as given and fixed once built.
 * CubicBezierSpline flattens spans into one point list, taking each End as the next Start.
 */
using System;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// One cubic Bezier piece: start, two control points and end.
    /// </summary>
    [Serializable]
    public class CubicBezierSpan
    {
        public CubicBezierSpan(Vertex start, Vertex controlPoint1, Vertex controlPoint2, Vertex end)
        {
            Start = start;
            ControlPoint1 = controlPoint1;
            ControlPoint2 = controlPoint2;
            End = end;
        }

        public Vertex Start { get; private set; }

        public Vertex ControlPoint1 { get; private set; }

        public Vertex ControlPoint2 { get; private set; }

        public Vertex End { get; private set; }
    }
}
