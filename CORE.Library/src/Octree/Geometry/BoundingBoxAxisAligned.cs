/*
 * Builds an axis-aligned box from two opposite corners, a diagonal line or a point list, and
 * stores it in several redundant forms: corner vertices, six scalar bounds, center, diagonal
 * length, extent vector and twelve edge lines. Every constructor funnels into BoxFromDiagonal,
 * which sorts each axis so the min fields never exceed the max fields and then rebuilds Edges from
 * them. The fields are public and this class does not recompute them, so editing one bound leaves
 * the others stale.
 */
using System;
using System.Collections.Generic;
using CORE.Library.Geometries;

namespace CORE.Library.Octree.Geometry
{
   public class BoundingBoxAxisAligned
   {
      public Vertex Center;
      public double Length;
      public Vertex Min;
      public Vertex Max;
      public double minX;
      public double maxX;
      public double minY;
      public double maxY;
      public double minZ;
      public double maxZ;
      public List<Line3d> Edges = new List<Line3d>();
      public Line3d Diagonal = new Line3d();
      public Vector3d diaVector = new Vector3d();

      public BoundingBoxAxisAligned (){
         Diagonal = new Line3d(new Vertex(0, 0, 0), new Vertex(0, 0, 0));
         BoxFromDiagonal(Diagonal);
      }
      public BoundingBoxAxisAligned (Line3d diagonal){
         BoxFromDiagonal(diagonal);
      }
      public BoundingBoxAxisAligned (Vertex PointA, Vertex PointB)
         : this(new Line3d(PointA, PointB)) { }
      /// <summary>
      /// The point list is reduced to its per-axis min and max corners, each pushed outward by
      /// Buffer; e.g. points (0,0,0) and (2,1,1) with Buffer 1 give corners (-1,-1,-1) and (3,2,2).
      /// </summary>
      public BoundingBoxAxisAligned (List<Vertex> ListOfPoints, double Buffer = 0)
         : this(OctreeUtilities.GetDiagonalLineFromListOfPoints(ListOfPoints, Buffer)) { }


      /// <summary>
      /// Rebuilds Edges from the six bounds: four edges round the minZ face, four round the maxZ
      /// face, then four vertical edges joining them, so it must run after the bounds are set.
      /// </summary>
      private void getEdges ()
      {
         List<Line3d> edges = new List<Line3d>();
         //BOTtom  min min, max min
         edges.Add(new Line3d(new Vertex(minX, minY, minZ), new Vertex(maxX, minY, minZ)));
         //max min min, max max min
         edges.Add(new Line3d(new Vertex(maxX, minY, minZ), new Vertex(maxX, maxY, minZ)));
         //max max min, min max min
         edges.Add(new Line3d(new Vertex(maxX, maxY, minZ), new Vertex(minX, maxY, minZ)));
         //min max min, min min min
         edges.Add(new Line3d(new Vertex(minX, maxY, minZ), new Vertex(minX, minY, minZ)));
         //minmint, maxmax t
         edges.Add(new Line3d(new Vertex(minX, minY, maxZ), new Vertex(maxX, minY, maxZ)));
         edges.Add(new Line3d(new Vertex(maxX, minY, maxZ), new Vertex(maxX, maxY, maxZ)));
         edges.Add(new Line3d(new Vertex(maxX, maxY, maxZ), new Vertex(minX, maxY, maxZ)));
         edges.Add(new Line3d(new Vertex(minX, maxY, maxZ), new Vertex(minX, minY, maxZ)));
         //min min min , min min max
         edges.Add(new Line3d(new Vertex(minX, minY, minZ), new Vertex(minX, minY, maxZ)));
         //max min min, max min max
         edges.Add(new Line3d(new Vertex(maxX, minY, minZ), new Vertex(maxX, minY, maxZ)));
         //max max min, max max max
         edges.Add(new Line3d(new Vertex(maxX, maxY, minZ), new Vertex(maxX, maxY, maxZ)));
         //min max min, min max max
         edges.Add(new Line3d(new Vertex(minX, maxY, minZ), new Vertex(minX, maxY, maxZ)));

         Edges = edges;
      }

      private void BoxFromDiagonal (Line3d diagonal)
      {
         Diagonal = diagonal;
         Length = diagonal.Length;
         Center = diagonal.PointAtT(0.5);
         // Each axis is sorted on its own, so a diagonal (4,0,5)-(1,2,3) gives Min (1,0,3), Max
         // (4,2,5) and Center (2.5,1,4), the midpoint being the same whichever end comes first.
         if (diagonal.Start.X <= diagonal.End.X)
         {
            minX = diagonal.Start.X;
            maxX = diagonal.End.X;
         }
         else
         {
            minX = diagonal.End.X;
            maxX = diagonal.Start.X;
         }
         if (diagonal.Start.Y <= diagonal.End.Y)
         {
            minY = diagonal.Start.Y;
            maxY = diagonal.End.Y;
         }
         else
         {
            minY = diagonal.End.Y;
            maxY = diagonal.Start.Y;
         }
         if (diagonal.Start.Z <= diagonal.End.Z)
         {
            minZ = diagonal.Start.Z;
            maxZ = diagonal.End.Z;
         }
         else
         {
            minZ = diagonal.End.Z;
            maxZ = diagonal.Start.Z;
         }
         Min = new Vertex(minX, minY, minZ);
         Max = new Vertex(maxX, maxY, maxZ);
         // Per-axis size of the box, never negative; (3,2,2) in the example above. Octree halves
         // it to get a node's half dimension.
         diaVector = new Vector3d(Max-Min);
         getEdges();
      }

      public override string ToString ()
      {
         return minX.ToString() + "," + minY.ToString() + "," + minZ.ToString() + " - " +
                maxX.ToString() + "," + maxY.ToString() + "," + maxZ.ToString();
      }
   }
}
