/*
 * Lets a list of geometries act as one geometry. Each transform loops over the elements in list
 * order and changes them in place, and the IList members pass straight through to the geoms list.
 * A subclass may replace geoms after the base constructor has run, as Coordinates does. Every
 * member reads the field at call time, so the replacement list is the one used. Equality walks
 * both lists in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CORE.Library.Units;

namespace CORE.Library.Geometries
{
    /// <summary>
    /// A geometry that is a list of geometries; each transform is applied to every element.
    /// </summary>
    [Serializable]
    public abstract class AGeometryCollection<T> : AGeometry, IList<T> where T : AGeometry
    {
        /// <summary>
        /// The backing list; subclasses may replace it.
        /// </summary>
        protected IList<T> geoms;

        protected AGeometryCollection()
        {
            // Starts with an empty list, so a subclass that keeps it still has a working
            // collection.
            geoms = new List<T>();
        }

        #region Transforms

        public override void Convert(LinearUnit from, LinearUnit to)
        {
            // An element object held at two indices gets the transform twice, once per index.
            foreach (T geom in geoms)
                geom.Convert(from, to);
        }

        public override void MirrorAbout(Plane plane)
        {
            foreach (T geom in geoms)
                geom.MirrorAbout(plane);
        }

        public override void Move(Vector vector)
        {
            foreach (T geom in geoms)
                geom.Move(vector);
        }

        public override void ProjectOn(Plane plane)
        {
            foreach (T geom in geoms)
                geom.ProjectOn(plane);
        }

        public override void Rotate(Vector aboutVector, AngularUnit angle)
        {
            foreach (T geom in geoms)
                geom.Rotate(aboutVector, angle);
        }

        public override void Scale(Vertex origin, Vector xAxis, Vector yAxis, Vector zAxis)
        {
            foreach (T geom in geoms)
                geom.Scale(origin, xAxis, yAxis, zAxis);
        }

        /// <summary>
        /// Equal when of the same type and count, with the elements equal in order.
        /// </summary>
        public override bool Equals(AGeometry geom, Vector tolerance = null)
        {
            // The as cast yields null for a non-collection or a different element type. The
            // GetType check rejects a different subclass with the same T. The Count check keeps
            // other[i] below in range.
            var other = geom as AGeometryCollection<T>;
            if (other == null || other.GetType() != GetType() || other.Count != Count)
                return false;
            // Stops at the first unequal pair. Two empty collections of the same type are equal.
            for (int i = 0; i < Count; i++)
            {
                // The tolerance goes unchanged to each element, so null leaves each element to its
                // own default.
                if (!geoms[i].Equals(other[i], tolerance))
                    return false;
            }
            return true;
        }

        #endregion

        #region IList

        /// <summary>
        /// The element at the index.
        /// </summary>
        public T this[int index] { get { return geoms[index]; } set { geoms[index] = value; } }

        /// <summary>
        /// Number of elements.
        /// </summary>
        public int Count { get { return geoms.Count; } }

        public bool IsReadOnly { get { return geoms.IsReadOnly; } }

        public void Add(T item) { geoms.Add(item); }

        public void Clear() { geoms.Clear(); }

        public bool Contains(T item) { return geoms.Contains(item); }

        public void CopyTo(T[] array, int arrayIndex) { geoms.CopyTo(array, arrayIndex); }

        public int IndexOf(T item) { return geoms.IndexOf(item); }

        public void Insert(int index, T item) { geoms.Insert(index, item); }

        public bool Remove(T item) { return geoms.Remove(item); }

        public void RemoveAt(int index) { geoms.RemoveAt(index); }

        public IEnumerator<T> GetEnumerator() { return geoms.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return geoms.GetEnumerator(); }

        #endregion
    }
}
