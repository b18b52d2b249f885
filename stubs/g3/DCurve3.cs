// Replacement for geometry3Sharp's polyline curve (g3.DCurve3): its vertices in order.
using System.Collections.Generic;

namespace g3
{
    public class DCurve3
    {
        private readonly List<Vector3d> vertices = new List<Vector3d>();

        public IEnumerable<Vector3d> Vertices => vertices;

        public void AppendVertex(Vector3d v) => vertices.Add(v);
    }
}
