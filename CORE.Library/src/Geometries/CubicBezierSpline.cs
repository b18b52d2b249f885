using System;
using System.Collections.Generic;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// Chain of cubic Bezier spans sharing their end points: n spans give 3n + 1 points.
    /// </summary>
    [Serializable]
    public class CubicBezierSpline : ACurve
    {
        /// <summary>
        /// Each span's End is taken to be the next span's Start; an empty list throws.
        /// </summary>
        public CubicBezierSpline(List<CubicBezierSpan> spans) : base(BuildSpline(spans))
        {
        }

        private static List<Vertex> BuildSpline(List<CubicBezierSpan> spans)
        {
            List<Vertex> vs = new List<Vertex> { spans[0].Start };
            foreach (CubicBezierSpan span in spans)
            {
                vs.Add(span.ControlPoint1);
                vs.Add(span.ControlPoint2);
                vs.Add(span.End);
            }
            return vs;
        }
    }
}
