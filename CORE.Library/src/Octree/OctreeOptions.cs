/*
 * Bundles octree settings; the constructor starts with no size specified, boxSize -1, duplicates
 * disallowed, absolute box size on and both output flags off.
 */
namespace CORE.Library.Octree
{
   public class OctreeOptions
   {
      public double boxSize;
      public bool allowDuplicates;
      public bool absoluteBoxSize;
      public bool outputMesh;
      public bool endPtsOnly;
      public bool sizeSpecified;

      public OctreeOptions ()
      {
         sizeSpecified = false;
         boxSize = -1;
         allowDuplicates = false;
         absoluteBoxSize = true;
         outputMesh = false;
         endPtsOnly = false;
      }
   }
}
