using System;
using System.Collections.Generic;
using System.Linq;
using CORE.Library.Octree.Geometry;
using CORE.Library.Geometries;

namespace CORE.Library.Octree
{
   public static class OctreeUtilities
   {
  

      public static Line3d GetDiagonalLineFromListOfPoints (List<Vertex> ListOfPoints, double BufferVal = 0.00)
      {
         double minx = double.MaxValue;
         double miny = double.MaxValue;
         double minz = double.MaxValue;
         double maxx = double.MinValue;
         double maxy = double.MinValue;
         double maxz = double.MinValue;
         foreach (Vertex pt in ListOfPoints)
         {
            if (pt.X < minx)
               minx = pt.X;
            if (pt.Y < miny)
               miny = pt.Y;
            if (pt.Z < minz)
               minz = pt.Z;
            if (pt.X > maxx)
               maxx = pt.X;
            if (pt.Y > maxy)
               maxy = pt.Y;
            if (pt.Z > maxz)
               maxz = pt.Z;
         }
         minx = minx - BufferVal;
         miny = miny - BufferVal;
         minz = minz - BufferVal;
         maxx = maxx + BufferVal;
         maxy = maxy + BufferVal;
         maxz = maxz + BufferVal;
         return new Line3d(new Vertex(minx, miny, minz), new Vertex(maxx, maxy, maxz));
      }

      public static double getDefaultBBoxSizeValueFromRHUnits (string unitString)
      {
         unitString = unitString.ToLower();
         double baseNum = 5.0;

         if (unitString == "mm")
         { return baseNum * 1000; }
         if (unitString == "cm")
         { return baseNum * 100; }
         if (unitString == "m")
         { return baseNum * 1; }
         if (unitString == "in")
         { return baseNum * 40; }
         if (unitString == "ft")
         { return baseNum * 4; }
         
         else return 100;
      }


      public static void findParent (int keyIndex,
                                 Dictionary<int, Dictionary<int, double>> DictIndexDistances,
                                 int childCounter,
                                 List<ResultClass> resultsIn,
                                 out List<ResultClass> resultsOut)
      {
         resultsOut = resultsIn;
         //if this is the last child
         if (childCounter >= DictIndexDistances[keyIndex].Count())
            return;
         //else this isn't the last child        
         else
         {
            //define "childkey to check" as searchindex from child conter
            //the below line is a mess copied but from here
            ////http://stackoverflow.com/questions/6029971/getting-dictionarychar-int-by-index
            ////to get the value of the key at a specific index in the dict
            int SearchIndexToCompare = DictIndexDistances[keyIndex].Keys.ToList()[childCounter];

            //if resultsOut already contains that key
            //no need for dict check because even if only tested one way, connection doesn't change
            if (resultsOut.Select(r => r.SearchCrvIndex).ToList().Contains(SearchIndexToCompare))
            {

               //define dI2(whats stored in DistanceIndexVal)as the distance between that child and its parent
               double dI2 = DictIndexDistances[keyIndex].Values.ToList()[childCounter];
               //define dI(whats stored in res)as the distance between that child in the result's parent
               double dI = resultsOut.Where(r => r.SearchCrvIndex == SearchIndexToCompare).First().Distance;

               //if the dI (res) value is smaller than dI2, it means teh compared child is convoluted, and claiming
               // a closer parent than it actually ought to. it already has a, closer parent.
               // in this case  we the return method to call itself with a childcounter + 1 and res, no other changes
               if (dI2 >= dI)
               {
                  findParent(keyIndex, DictIndexDistances, childCounter + 1, resultsOut, out resultsOut);
                  return;
               }
               //if dI2 is smaller than dI
               //the child is closer to the 'keyindex' than it is to the parent in 'res' so we need to remove the child from being a child in 'res'
               //and make it a child of 'keyindex'
               //but in addition, we need to move the parent of the child (dI) to be a CHild of the orphaned keyindex.
               else
               {
                  //get the index parent  which used to be the owner of the mescarried child 
                  int KeyOfChildStolen = resultsOut.Where(r => r.SearchCrvIndex == SearchIndexToCompare).First().KeyCrvIndex;
                  //remove from res the res keyindex which is the SameSearchIndexToCompare
                  resultsOut.Remove(resultsOut.Find(r => r.SearchCrvIndex == SearchIndexToCompare));
                  //add to the result a parent -child connection between trhe SearchIndtoCompare and the KeyIndex and the DI2 (right becuase we know its closer that other way aroudn)
                  resultsOut.Add(new ResultClass(SearchIndexToCompare, keyIndex, dI2));
                  //call this method
                  //but call it with the keyindex being the key of the mescarrider child - this way it will be considered next as a parent rather than a child
                  findParent(KeyOfChildStolen, DictIndexDistances, 0, resultsOut, out resultsOut);
                  return;
               }
            }

            //whether or not there is a need to check for mescarried kids, we know for sure the searchindextocompare is NOT in the result, so we can always add it, regardless.
            resultsOut.Add(new ResultClass(SearchIndexToCompare, keyIndex, DictIndexDistances[keyIndex].Values.ToList()[childCounter]));
         }
      }

   }

   public class ResultClass
   {
      public int SearchCrvIndex;
      public int KeyCrvIndex;
      public double Distance;
      public bool DirFlipped;
      public ResultClass ()
      {
      }
      public ResultClass (int searchCrvIndex, int keyCrvIndex, double dist)
      {
         //  where it is, which parent it chose, how far it is/how well it fits the parent
         SearchCrvIndex = searchCrvIndex;
         KeyCrvIndex = keyCrvIndex;
         Distance = dist;
      }
   }

   public class SingleCurveResult
   {
      public int keyIndex;
      public int? searchIndex;
      public double? avgDistance;
      public bool? flipped;

      public SingleCurveResult (int key_i, int? search_i, double? dist, bool? dir_flipped)
      {
         keyIndex = key_i;
         searchIndex = search_i;
         avgDistance = dist;
         flipped = dir_flipped;
      }
      public SingleCurveResult (int key_i, int search_i, double dist, bool dir_flipped)
      {
         keyIndex = key_i;
         searchIndex = search_i;
         avgDistance = dist;
         flipped = dir_flipped;
      }
   }

   public class SingleVertexResult
   {
      public int keyIndex;
      public int? searchIndex;
      public double? avgDistance;

      public SingleVertexResult (int key_i, int? search_i, double? dist)
      {
         keyIndex = key_i;
         searchIndex = search_i;
         avgDistance = dist;
      }
      public SingleVertexResult (int key_i, int search_i, double dist)
      {
         keyIndex = key_i; 
         searchIndex = search_i;
         avgDistance = dist;
      }
   }


}
