/*
 * Plain holder for a sphere's center and radius; the empty constructor leaves both at their type
 * defaults.
 */
using CORE.Library.Geometries;

namespace CORE.Library.Octree.Geometry
{
   public class BoundingSphere
   {
      public Vertex Center;
      public double Radius;

      public BoundingSphere (){}
      public BoundingSphere (Vertex Origin, double R)
      {
         Center = Origin;
         Radius = R;
      }
   }
}
