// Stand-in for the Rhino host's object table (doc.Objects): keeps each added geometry under a new
// id, in the order added.
using System;
using System.Collections;
using System.Collections.Generic;
using Rhino.Geometry;

namespace Rhino.DocObjects.Tables
{
    public class ObjectTable : IEnumerable<GeometryBase>
    {
        private readonly List<GeometryBase> objects = new List<GeometryBase>();

        internal ObjectTable() { }

        public Guid AddMesh(Mesh mesh) => Add(mesh);

        public Guid AddCurve(Curve curve) => Add(curve);

        public Guid AddBrep(Brep brep) => Add(brep);

        private Guid Add(GeometryBase geometry)
        {
            objects.Add(geometry);
            return Guid.NewGuid();
        }

        public IEnumerator<GeometryBase> GetEnumerator() => objects.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
