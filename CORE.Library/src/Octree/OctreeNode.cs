/*
 * Wraps an item stored in the Octree: an ID, an input-curve index, a bounding box and the position
 * the tree sorts it by. Depending on the constructor, the position is the box center, a point
 * given separately, or a bare point paired with the default zero-size box at the origin. The
 * Octree reads only getPosition, so the box and indices travel with the item but never affect
 * where it lands.
 */
using System.Collections.Generic;
using CORE.Library.Octree.Geometry;
using CORE.Library.Geometries;

namespace CORE.Library.Octree
{
   public class OctreeNode
   {

      #region Variables
      public int ID;
      public int InputCurveIndex;
      public Vertex Position { get { return myPosition; } }
      public BoundingBoxAxisAligned oBoundingBox = new BoundingBoxAxisAligned();
      Vertex myPosition = new Vertex();

      #endregion

      #region Constructors
      public OctreeNode (int id){
         ID = id;
      }
      public OctreeNode (int id, int CurveIndex, BoundingBoxAxisAligned CurveBoundingBox){
         ID = id;
         InputCurveIndex = CurveIndex;
         oBoundingBox = CurveBoundingBox;
         myPosition = oBoundingBox.Center;
      }
      public OctreeNode (int id, int CurveIndex, List<Vertex> PointsOnCurve)
      {
         ID = id;
         InputCurveIndex = CurveIndex;
         oBoundingBox = new BoundingBoxAxisAligned(OctreeUtilities.GetDiagonalLineFromListOfPoints(PointsOnCurve));
         myPosition = oBoundingBox.Center;
      }
      public OctreeNode (int id, int CurveIndex, BoundingBoxAxisAligned bBox, Vertex PositionPointOnCurve)
      {
         ID = id;
         InputCurveIndex = CurveIndex;
         oBoundingBox = bBox;
         myPosition = PositionPointOnCurve;
      }
      public OctreeNode (int id, Vertex Point)
      {
         ID = id;
         myPosition = Point;
      }
      #endregion

      #region Methods
      public Vertex getPosition ()
      {
         return Position;
      }
      #endregion

   }
}
