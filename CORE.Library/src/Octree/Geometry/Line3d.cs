/*
 * Segment between two vertices whose Length is computed once in the constructor, so changing Start
 * or End afterwards leaves it stale; PointAtT interpolates linearly, t of 0 giving Start and 1
 * giving End.
 */
using CORE.Library.Geometries;

namespace CORE.Library.Octree.Geometry
{
   public class Line3d
   {
      public Vertex Start = new Vertex();
      public Vertex End = new Vertex();
      public double Length;
      public Line3d (Vertex startPoint, Vertex endPoint)
      {
         Start = startPoint;
         End = endPoint;
         Length = Start.DistanceTo(End);
      }
      public Line3d(){}

      public Vertex PointAtT (double t = 0.5)
      {
         double x = Start.X + t * (End.X - Start.X);
         double y = Start.Y + t * (End.Y - Start.Y);
         double z = Start.Z + t * (End.Z - Start.Z);
         return new Vertex(x, y, z);
      }
   }
}
