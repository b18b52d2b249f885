using System;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// One quadratic Bezier piece: start, control point and end.
    /// </summary>
    [Serializable]
    public class QuadraticBezierSpan
    {
        public QuadraticBezierSpan(Vertex start, Vertex controlPoint, Vertex end)
        {
            Start = start;
            ControlPoint = controlPoint;
            End = end;
        }

        public Vertex Start { get; private set; }

        public Vertex ControlPoint { get; private set; }

        public Vertex End { get; private set; }
    }
}
