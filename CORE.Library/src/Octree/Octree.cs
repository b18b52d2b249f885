using System;
using System.Collections.Generic;
using System.Linq;
using CORE.Library.Octree.Geometry;
using CORE.Library.Geometries;

namespace CORE.Library.Octree
{
   public class Octree
   {
      //this is a [] of OctreeNodes
      // the maximum size of the array is maxSize
      // but it may not get filled if the tree must be subdivided

      //i will modify this array as i add points
      public int size = new int();
      public int maxSize = new int();
      public OctreeNode[] data;

      // Center and half extents of this node
      private Vertex origin = new Vertex();
      private Vertex halfDimension = new Vertex();

      // Array of eight children representing octree nodes
      public Octree[] children = InitializeNodeArray();






      // CONSTRUCTORS ============================================

      // initializer
      public Octree (Vertex Origin, Vertex HalfDimension, int maximumSize)
      {
         origin = Origin;
         halfDimension = HalfDimension;
         data = InitializeDataArray(maximumSize);
         size = 0;
         maxSize = maximumSize;
         children = InitializeNodeArray();
      }

      //copy constructor
      public Octree (Octree copy)
      {
         origin = copy.origin;
         halfDimension = copy.halfDimension;
         data = (OctreeNode[])copy.data.Clone();
         children = copy.children.Select(child => child == null ? null : new Octree(child)).ToArray();
         maxSize = copy.maxSize;
         size = copy.size;
      }

      public Octree (BoundingBoxAxisAligned box, int maximumSize)
      {
         origin = box.Center;
         halfDimension = (Vertex)(box.diaVector/2);
         data = InitializeDataArray(maximumSize);
         size = 0;
         maxSize = maximumSize;
         children = InitializeNodeArray();
      }

      /// <summary>
      /// Dispose all memory held in children
      /// </summary>
      public void Dispose ()
      {
         for (int deleteIndex = 0; deleteIndex < 8; deleteIndex++)
            if (children[deleteIndex] != null)
               children[deleteIndex].Dispose();
      }

      /// <summary>
      /// Creates an array of eight null child nodes
      /// </summary>
      /// <returns></returns>
      private static Octree[] InitializeNodeArray ()
      {
         int SIZE = 8;
         Octree[] nodeArray = new Octree[SIZE];
         for (int i = 0; i < SIZE; i++)
         {
            nodeArray[i] = null;
         }
         return nodeArray;
      }

      private static OctreeNode[] InitializeDataArray (int maxDataSize)
      {
         var data = new OctreeNode[maxDataSize];
         for (int i = 0; i < maxDataSize; i++)
         {
            data[i] = null;
         }
         return data;
      }

      /// <summary>
      /// Determines which octant to use to contain the given point, based on all combos of
      /// [ xMin over xMax , yMin over yMax , zMin over zMax ] 
      /// </summary>
      /// <param name="point"> Test Point</param>
      /// <returns> (0-7) representing the children-array index of the octant containing the point</returns>
      public int getOctantContainingPoint (Vertex point)
      {
         int oct = 0;
         if (point.X >= origin.X) oct |= 4;
         if (point.Y >= origin.Y) oct |= 2;
         if (point.Z >= origin.Z) oct |= 1;
         return oct;
      }

      /// <summary>
      /// Determines if this Octree.node has no child, aka its terminal leaf node
      /// </summary>
      /// <returns>True if leaf node - no Children</returns>
      public bool isLeafNode ()
      {
         return (children[0] == null);
      }

      /// <summary>
      /// Determines fi array is committed with data. Becomes not full when array is added as null.
      /// Specifically: means the last element in the array is non-null
      /// </summary>
      /// <returns></returns>
      private bool isFull ()
      {
         return data.Last() != null;
      }


      //must remember opoint values are sharedbetween all quadtree nodes, so any modification done will be global  


      /// <summary>
      /// Recursive function to go through the octree and place each OctreeNode object  in the nextl ocation based on whether the node is precishly a untoched placeholder or is ful,md subdivides precisely enoguh to get the entiri eobject cloud into the right bounding box area
      /// Carefull - modifies the data array of the given octree for the given node, IF requirements are met
      /// </summary>
      /// <param name="nodeToAdd">Octree node (x,y,z)point and boundary coords</param>
      public void insert (OctreeNode nodeToAdd)
      {
         // if this reached a node which is not already subdivided
         if (isLeafNode())
         {
            //if the array is full, we must subdivide this node more
            if (!this.isFull())
            {
               //find the "SIZE" value and use that as the index to modify in the objects array
               data[size] = nodeToAdd;

               size++;
            }
            else if (data.All(obj => obj.getPosition().Equals(nodeToAdd.getPosition())))
            {
               // Points at one position cannot be parted by subdividing, so the array grows
               Array.Resize(ref data, size + 1);
               data[size++] = nodeToAdd;
            }
            else
            {
               // Copy the original object array
               OctreeNode[] copyOfObjectArray = new OctreeNode[data.Length];
               data.CopyTo(copyOfObjectArray, 0);


               // Fill the original with NULLS
               data = InitializeDataArray(maxSize);
               size = 0;
               // Subdivide the current node
               for (int i = 0; i < 8; i++)
               {
                  // Calculate the position of the new child node
                  Vertex subOrigin = new Vertex(origin);
                  subOrigin.X += halfDimension.X * ((i & 4) != 0 ? .5f : -.5f);
                  subOrigin.Y += halfDimension.Y * ((i & 2) != 0 ? .5f : -.5f);
                  subOrigin.Z += halfDimension.Z * ((i & 1) != 0 ? .5f : -.5f);
                  // Create the new child node
                  children[i] = new Octree(subOrigin, halfDimension * 0.5, maxSize);
               }

               // Now that we have divided the octree node into eight, escape and move down
               // tellign each child, in order, to store its portion of the existing point locations
               // as well as the new point location
               foreach (OctreeNode obj in copyOfObjectArray)
               {
                  var child = getOctantContainingPoint(obj.getPosition());
                  children[child].insert(obj);
               }



               children[getOctantContainingPoint(nodeToAdd.getPosition())].insert(nodeToAdd);

               // Stop now while not making divisions
               return;
            }
         }
         else
         {
            var child = getOctantContainingPoint(nodeToAdd.getPosition());
            children[child].insert(nodeToAdd);
         }
      }


      /// <summary>
      /// Determines the points stored in the octree which are within a certain cartesian plane defined by [x&ymin,z&ymax].
      /// </summary>
      /// <param name="bmin">Bounding Box Min</param>
      /// <param name="bmax">Bounding Box Max</param>
      /// <param name="results">OctreeNode list of points that are within Bounding Box.</param>
      public void getPointsInsideBox (Vertex bmin, Vertex bmax, ref List<OctreeNode> results)
      {

         if (isLeafNode())
         {
            foreach (OctreeNode info in data)
            {
               if (info == null)
               {
                  break;
               }
               Vertex pos = info.getPosition();
               if (!(pos.X > bmax.X || pos.Y > bmax.Y || pos.Z > bmax.Z || pos.X < bmin.X || pos.Y < bmin.Y || pos.Z < bmin.Z))
               {
                  results.Add(info);
               }
            }
         }
         else
         {
            for (int i = 0; i < 8; i++)
            {
               Vertex childPos = new Vertex(children[i].origin + children[i].halfDimension);
               Vertex childPos2 = new Vertex(children[i].origin - children[i].halfDimension);
               bool in_box =
               //all points must be within THIS child and the box
               //check the highest point in the child is within bounds
               (childPos.X >= bmin.X &&
               childPos.Y >= bmin.Y &&
               childPos.Z >= bmin.Z &&
               //check the lowest point in the child is within bounds
               //child square origin minus half dimensions
               childPos2.X <= bmax.X &&
               childPos2.Y <= bmax.Y &&
               childPos2.Z <= bmax.Z);

               if (in_box)
               {
                  children[i].getPointsInsideBox(bmin, bmax, ref results);
               }

            }


         }

      }

      public void getPointsInsideBox (BoundingBoxAxisAligned oBoundingBox, ref List<OctreeNode> results)
      {

         if (isLeafNode())
         {
            foreach (OctreeNode info in data)
            {
               if (info == null)
               {
                  break;
               }
               Vertex pos = info.getPosition();
               if (!(pos.X > oBoundingBox.Max.X ||
                     pos.Y > oBoundingBox.Max.Y ||
                     pos.Z > oBoundingBox.Max.Z ||
                     pos.X < oBoundingBox.Min.X ||
                     pos.Y < oBoundingBox.Min.Y ||
                     pos.Z < oBoundingBox.Min.Z))
               {
                  results.Add(info);
               }
            }
         }
         else
         {
            for (int i = 0; i < 8; i++)
            {
               Vertex childPos = new Vertex(children[i].origin + children[i].halfDimension);
               Vertex childPos2 = new Vertex(children[i].origin - children[i].halfDimension);
               bool in_box =
               //all points must be within THIS child and the box
               //check the highest point in the child is within bounds
               (childPos.X >= oBoundingBox.Min.X &&
               childPos.Y >= oBoundingBox.Min.Y &&
               childPos.Z >= oBoundingBox.Min.Z &&
               //check the lowest point in the child is within bounds
               //child square origin minus half dimensions
               childPos2.X <= oBoundingBox.Max.X &&
               childPos2.Y <= oBoundingBox.Max.Y &&
               childPos2.Z <= oBoundingBox.Max.Z);

               if (in_box)
               {
                  children[i].getPointsInsideBox(oBoundingBox.Min, oBoundingBox.Max, ref results);
               }

            }


         }

      }

      public BoundingBoxAxisAligned getBoundingBox ()
      {
         Vertex min = new Vertex(origin.X - halfDimension.X, origin.Y - halfDimension.Y, origin.Z - halfDimension.Z);
         Vertex max = new Vertex(origin.X + halfDimension.X, origin.Y + halfDimension.Y, origin.Z + halfDimension.Z);

         return new BoundingBoxAxisAligned(min, max);
      }

   }
}
