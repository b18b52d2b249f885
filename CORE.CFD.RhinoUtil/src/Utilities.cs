/*
 * Helpers that turn Rhino geometry into meshes plus polyline edge outlines, flatten and
 * re-triangulate mesh tops, convert Rhino meshes and curves to and from g3 DMesh3 and DCurve3, and
 * build dashed curves and flat arrow meshes. The private loaders return meshes and append edge
 * polylines to a list the caller owns, passed by ref. ExplodeBlock recursively flattens nested
 * block instances into a geometry list. The static tolerances tol, angTol, minL and maxL are
 * shared by every curve-to-polyline conversion and by the closest-point tests, so changing them
 * changes all of these at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;
using System.Drawing;
using Rhino.Geometry.Collections;
using Rhino.Collections;
using Grasshopper.Kernel.Geometry.Delaunay;
using Grasshopper.Kernel.Geometry;
using g3;
using System.Globalization;
using Rhino.DocObjects;
using CORE.Library.Rhinoceros;
namespace CORE.CFD.RhinoUtil
{ 
    public class Utilities
    {
        #region PostProcessingType
        /// <summary>
        /// ComfortRoof and CuttingPlane implicitly take 1 and 2. SurfaceExtractResults is pinned to
        /// 3, which is the value it would get anyway, and the remaining members continue at 4
        /// through 7.
        /// </summary>
        public enum PostProcessingType
        {
            ComfortProjected = 0, 
            ComfortRoof,
            CuttingPlane,             
            SurfaceExtractResults = 3,
            Streamlines,
            ProbePoints,
            VolumeBox,
            ForcesMoments,
        }
        #endregion
        #region Variables
        /// <summary>
        /// tol is the distance threshold for the closest-point matches in LoadBreps and the chord
        /// tolerance for ToPolyline. angTol, minL and maxL are the angle tolerance and the minimum
        /// and maximum segment lengths passed to Curve.ToPolyline.
        /// </summary>
        public static double tol = 0.01, angTol = 0.01, minL = 0.05, maxL = 5.0;
        /// <summary>
        /// Each of these holds the full, namespace-qualified type name of a Rhino object class, as
        /// returned by Type.ToString.
        /// </summary>
        public static string meshName = typeof(MeshObject).ToString();
        public static string brepName = typeof(BrepObject).ToString();
        public static string extrName = typeof(ExtrusionObject).ToString();
        public static string blockName = typeof(InstanceObject).ToString();
        #endregion
        #region Methods
        /// <summary>
        /// A new dictionary is built on every access, so a caller that edits it does not affect
        /// other callers. The values are space-separated lengths in the format ParseDashPattern
        /// reads. "None" maps to an empty string, which ParseDashPattern turns into null, and
        /// ApplyDashPattern then returns the curve undashed.
        /// </summary>
        public static Dictionary<string, string> DashPattern 
        {
            get { return new Dictionary<string,string>() { { "None","" }, { "Dot", "0.1 1.0" }, { "Dash", "1.0" }, { "DashDot", "1.0 1.0 0.1 1.0" } }; }
        }
        /// <summary>
        /// Returns at most one mesh and adds the brep's edges as polylines to edgeCurves. The mesh
        /// is either pieces of an existing ground mesh that lie on the brep, or the brep meshed
        /// with mP, merged into tempMesh.
        /// </summary>
        private static List<Mesh> LoadBreps(Brep tempBrep, string attName, string attType, MeshingParameters mP, ref List<CORE.Library.Geometries.Polyline> edgeCurves, Mesh mergedGroundMesh=null)
        {
            #region Generate Meshers
            //Generate Mesh
            Mesh tempMesh = new Mesh();
            List<Mesh> meshes = new List<Mesh>();
            #endregion
            Curve[] outLines;
            // Pieces are taken from the existing ground mesh only when one is given and attType
            // contains Kernel.Utilities.TypeNames[3]; otherwise the brep itself is meshed.
            if (mergedGroundMesh != null && attType.Contains(Kernel.Utilities.TypeNames[3]))
            {
                Point3d testPt = new Point3d();
                Point3d brepTestPt = new Point3d();
                // Exploding at unwelded edges separates the merged ground mesh into pieces, and
                // each piece is tested against the brep on its own.
                List<Mesh> allMeshes = mergedGroundMesh.ExplodeAtUnweldedEdges().ToList();
                //get the merged mesh min and  max.
                foreach (Mesh item in allMeshes)
                {
                    //Test mesh min
                    testPt = item.ClosestPoint(item.Vertices.OrderBy(pt => pt.X).ThenBy(pt => pt.Y).ThenBy(pt => pt.Z).First());
                    brepTestPt = tempBrep.ClosestPoint(testPt);
                    // The vertex chosen first is the smallest by X, then Y, then Z. If its closest
                    // mesh point is tol or farther from the brep, the piece is skipped; with tol
                    // 0.01, a gap of exactly 0.01 already rejects it.
                    if (brepTestPt.DistanceTo(testPt) >= tol)
                    {
                        continue;
                    }
                    else
                    {
                        //test mesh max
                        testPt = item.ClosestPoint(item.Vertices.OrderByDescending(pt => pt.X).ThenByDescending(pt => pt.Y).ThenByDescending(pt => pt.Z).First());
                        brepTestPt = tempBrep.ClosestPoint(testPt);
                        // The second test uses the vertex that is largest by X, then Y, then Z,
                        // and applies the same tol distance check.
                        if (brepTestPt.DistanceTo(testPt) >= tol)
                        {
                            continue;
                        }
                        else
                        {
                            //test mesh and brep edges intersection
                            bool isValid = false;
                            // If every vertex lies on a naked edge, the piece is accepted without
                            // the per-vertex test that follows.
                            int count = item.GetNakedEdgePointStatus().Where(naked => naked.Equals(true)).Count();
                            if (count>=item.Vertices.Count)
                            {
                                isValid = true;
                            }
                            for (int i = 0; i < item.Vertices.Count; i++)
                            {
                                var pt = item.Vertices[i];
                                if (!isValid&&!item.GetNakedEdgePointStatus()[i])
                                {
                                    testPt= item.ClosestPoint(new Point3d(pt));
                                    brepTestPt = tempBrep.ClosestPoint(testPt);
                                    if (brepTestPt.DistanceTo(testPt) <tol)
                                    {
                                        isValid = true;
                                    }
                                }
                                if (!isValid&&i==item.Vertices.Count-1)
                                {
                                    isValid = true;
                                }
                            }
                            if (isValid)
                            {
                                tempMesh.Append(item);
                            }
                        }
                    }
                }

            }
            else
            {
                #region For Default mesh create from brep
                // A null result from CreateFromBrep is treated as no meshes, so tempMesh stays
                // empty.
                Mesh[] objMeshes = Mesh.CreateFromBrep(tempBrep, mP);
                foreach (Mesh arrMesh in objMeshes ?? new Mesh[0])
                    tempMesh.Append(arrMesh);
                #endregion
            }
            // An empty combined mesh is not added, so the list returned is either empty or holds
            // exactly one mesh.
            if (tempMesh.Faces.Count > 0)
            {
                meshes.Add(tempMesh);
            }
            // Edge curves are collected on both paths, even when no mesh faces were produced.
            outLines= tempBrep.DuplicateEdgeCurves(false);
            if (outLines != null && outLines.Length > 0)
            {
                foreach (Curve crv in outLines)
                {
                    // Each edge is approximated with the shared tolerances, and edges that fail to
                    // convert are dropped.
                    PolylineCurve plCrv = crv.ToPolyline(tol, angTol, minL, maxL);
                    if (plCrv != null)
                    {
                        edgeCurves.Add(plCrv.ToPolyline().ToCorePolyline());
                    }
                }
            }
            return meshes;
        }
        /// <summary>
        /// Adds the mesh itself, not a copy, when it has faces. Every topology edge is added to
        /// edgeCurves as a two-point polyline, even for a mesh with no faces.
        /// </summary>
        private static List<Mesh> LoadMeshes(Mesh tempMesh, ref List<CORE.Library.Geometries.Polyline> edgeCurves)
        {
            List<Mesh> meshes = new List<Mesh>();
            //Add the mesh if it has any faces
            if (tempMesh.Faces.Count > 0)
            {
                meshes.Add(tempMesh);
            }
            //Get mesh edges
            MeshTopologyEdgeList edges = tempMesh.TopologyEdges;
            if (edges != null && edges.Count > 0)
            {
                for (int i = 0; i < edges.Count; i++)
                {
                    Line line = edges.EdgeLine(i);
                    Polyline plLine = new Polyline();
                    { plLine.Add(line.From); plLine.Add(line.To); }
                    edgeCurves.Add(plLine.ToCorePolyline());
                }
            }
            return meshes;
        }  
        /// <summary>
        /// Adds duplicated, transformed copies of every geometry object in iref's definition to
        /// geoList, descending into nested instances with the combined transform. Returns false
        /// only when there is no definition; the results of the nested calls are not checked.
        /// </summary>
        private static bool ExplodeBlock(InstanceObject iref, Transform xf, ref List<GeometryBase> geoList)
        {
            InstanceDefinition idef = (null == iref ? null : iref.InstanceDefinition);
            if (null == idef)
                return false;

            // Combine the instance refernce with any existing
            // transformation.
            Transform xform = xf * iref.InstanceXform;
            // An identity or invalid combined transform leaves the duplicated geometry unchanged.
            bool do_transform = xform.IsValid && !xform.Equals(Transform.Identity);

            ObjectAttributes attribs = iref.Attributes.Duplicate();
            attribs.ObjectId = Guid.Empty;

            // Iterate through all objects of the instance definition.
            foreach (RhinoObject rdef_obj in idef.GetObjects())
            {
                if (null == rdef_obj)
                    continue;

                // If the part is an instance reference, make a
                // recursive call to convert the instance reference.
                InstanceObject inref = rdef_obj as InstanceObject;
                if (inref != null)
                {
                    ExplodeBlock(inref, xform, ref geoList);
                    continue;
                }

                GeometryBase rdef_geom = rdef_obj.DuplicateGeometry();

                if (do_transform)
                {
                    TransformSimilarityType xtype = xform.SimilarityType;

                    // When the transform is not a similarity, for example a non-uniform scale, and
                    // MakeDeformable returns false for a curve, the curve is replaced by its NURBS
                    // form before it is transformed.
                    if (xtype == TransformSimilarityType.NotSimilarity && !rdef_geom.MakeDeformable() && rdef_geom.ObjectType == ObjectType.Curve)
                    {
                        Curve crv = rdef_geom as Curve;
                        if (crv != null)
                            rdef_geom = crv.ToNurbsCurve();
                    }

                    // Parts whose transform fails are left out of geoList.
                    if (!rdef_geom.Transform(xform))
                        continue;

                    // A mirroring transform reverses orientation, so breps and meshes are flipped
                    // to keep their normals facing as they did in the definition.
                    if (TransformSimilarityType.OrientationReversing == xtype)
                    {
                        if (ObjectType.Brep == rdef_geom.ObjectType)
                            (rdef_geom as Brep)?.Flip();
                        else if (ObjectType.Extrusion == rdef_geom.ObjectType)
                            (rdef_geom as Brep)?.Flip();
                        else if (ObjectType.Mesh == rdef_geom.ObjectType)
                            (rdef_geom as Mesh)?.Flip(true, true, true);
                    }
                }
                // Add the new geometry to the list
                geoList.Add(rdef_geom);
            }

            return true;
        }
        /// <summary>
        /// For each mesh, the vertices are flattened onto a horizontal plane at the bounding-box
        /// top. They are rotated 5° about that centre, shifted by (0.05, 0.05, 0) and
        /// triangulated in 2D. Every output mesh is also appended to mergedMesh.
        /// </summary>
        public static List<CORE.Library.Geometries.Mesh> GenerateVegetationTopSurface(List<CORE.Library.Geometries.Mesh> meshes, out CORE.Library.Geometries.Mesh mergedMesh)
        {
            List<CORE.Library.Geometries.Mesh> newMeshes = new List<CORE.Library.Geometries.Mesh>();
            mergedMesh =  new CORE.Library.Geometries.Mesh();
            double delta = 0.07;
            Mesh mergedRhinoMesh = new Mesh();            
            foreach (var item in meshes)
            {
                // The g3 conversion is used only to read the cached bounding box for the plane's
                // centre and height.
                DMesh3 dmesh = Kernel.Utilities.ToDMesh(item);
                List<Point3d> points = new List<Point3d>();
                Point3d cenpt = new Point3d(dmesh.CachedBounds.Center.x, dmesh.CachedBounds.Center.y, dmesh.CachedBounds.Max.z);
                Plane plane = new Plane(cenpt, Rhino.Geometry.Vector3d.ZAxis);
                Transform xform = Transform.Rotation(5 * (Math.PI / 180), Rhino.Geometry.Vector3d.ZAxis, cenpt);
                Rhino.Geometry.Vector3d move = new Rhino.Geometry.Vector3d(0.05, 0.05, 0);
                foreach (Library.Geometries.Vertex pt in item.Vertices)
                {
                    Point3d newPt = plane.ClosestPoint(new Point3d(pt.X, pt.Y, pt.Z));
                    newPt.Transform(xform);
                    newPt = newPt + move;
                    // Contains uses exact Point3d equality, so only vertices that project to
                    // identical coordinates are merged.
                    if (!points.Contains(newPt))
                    {
                        points.Add(newPt);
                    }
                }
                Node2List nodes = new Node2List(points);
                // The faces are solved on the 2D nodes, and the mesh is then built from those
                // faces using the same delta of 0.07.
                var faces = Grasshopper.Kernel.Geometry.Delaunay.Solver.Solve_Faces(nodes, delta);
                Mesh rMesh = Grasshopper.Kernel.Geometry.Delaunay.Solver.Solve_Mesh(nodes, delta, ref faces);
                
                // Replacing the vertices with points in list order makes the face indices refer to
                // the flattened, rotated and shifted 3D points.
                rMesh.Vertices.Clear();
                rMesh.Vertices.AddVertices(points);
                mergedRhinoMesh.Append(rMesh);
                newMeshes.Add(rMesh.ToCoreMesh());
            }
            // This overwrites the empty mesh assigned at the start with every result appended
            // together.
            mergedMesh = mergedRhinoMesh.ToCoreMesh();
            return newMeshes;
        }
        #region g3 Library
        /// <summary>
        /// Mutates the input, because its quads are split into triangles in place. Vertex i of the
        /// Rhino mesh becomes vertex i of the DMesh3, so SetVertexColor(i, …) and the face indices
        /// apply unchanged. Colours are stored as raw 0–255 values, not normalised; a red of 200 is
        /// stored as 200f and read back as 200 by ToRhinoMesh.
        /// </summary>
        static public DMesh3 ToDMesh3(Mesh mesh)
        {
            // The flags keep normals always and colours only when the source has vertex colours;
            // UVs and triangle groups are not kept.
            DMesh3 dMesh3 = new DMesh3(true, mesh.VertexColors.Count > 0, false, false);
            mesh.Faces.ConvertQuadsToTriangles();
            //Add vertices and normals
            for (int i = 0; i < mesh.Vertices.Count; i++)
            {
                Point3f ver = mesh.Vertices[i];
                Rhino.Geometry.Vector3f norm = mesh.Normals[i];
                NewVertexInfo info = new NewVertexInfo()
                {
                    v = new g3.Vector3d(ver.X, ver.Y, ver.Z),
                    n = new g3.Vector3f(norm.X, norm.Y, norm.Z)
                };
                //Add Normals
                dMesh3.AppendVertex(info);
                //Add VertexColors
                if (mesh.VertexColors.Count > i)
                {
                    g3.Vector3f col = new g3.Vector3f(mesh.VertexColors[i].R, mesh.VertexColors[i].G, mesh.VertexColors[i].B);
                    dMesh3.SetVertexColor(i, col);
                }
            }
            //Add Faces
            foreach (var face in mesh.Faces)
            {
                dMesh3.AppendTriangle(face.A, face.B, face.C); 
            }
            return dMesh3;
        }
        static public Mesh ToRhinoMesh(DMesh3 dMesh3)
        {
            // A compacting copy renumbers vertices and triangles densely. This keeps the
            // enumerated vertex order, the face indices and GetVertexColor(i) for i below
            // VertexCount all consistent with the Rhino mesh being built.
            dMesh3 = new DMesh3(dMesh3, true);
            Mesh mesh = new Mesh();
            var vers = dMesh3.Vertices().Select(v=>new Point3d(v.x,v.y,v.z));
            var faces = dMesh3.Triangles().Select(f=> new MeshFace(f.a, f.b, f.c));
            mesh.Vertices.AddVertices(vers);
            mesh.Faces.AddFaces(faces);
            for (int i = 0; dMesh3.HasVertexColors && i < dMesh3.VertexCount; i++)
            {
                // Colour components are truncated to int; any value outside 0–255 makes
                // Color.FromArgb throw.
                mesh.VertexColors.Add(Color.FromArgb((int)dMesh3.GetVertexColor(i).x, (int)dMesh3.GetVertexColor(i).y, (int)dMesh3.GetVertexColor(i).z));
            }
            // Normals are recomputed rather than copied from the DMesh3, and Compact then removes
            // unused vertices.
            mesh.Normals.ComputeNormals();
            mesh.Compact();
            return mesh;
        }
        public static DCurve3 ToDCurve3(Curve crv)
        {
            DCurve3 dCurve3 = new DCurve3();
            // The curve is approximated with the shared tolerances, and each polyline vertex is
            // appended in order.
            var poly = crv.ToPolyline(tol, angTol, minL, maxL).ToPolyline();
            for (int i = 0; i < poly.Count; i++)
            {
                var pt = poly[i];
                var vec = new g3.Vector3d(pt.X, pt.Y, pt.Z);
                dCurve3.AppendVertex(vec);
            }
            return dCurve3;
        }
        /// <summary>
        /// The result always has exactly two vertices, the start and end of the line.
        /// </summary>
        public static DCurve3 LineToDCurve3(Line ln)
        {
            DCurve3 dCurve3 = new DCurve3();           
            dCurve3.AppendVertex(new g3.Vector3d(ln.FromX, ln.FromY, ln.FromZ));
            dCurve3.AppendVertex(new g3.Vector3d(ln.ToX, ln.ToY, ln.ToZ));
            return dCurve3;
        }
        public static Curve ToRhinoCurve(DCurve3 dCurve3)
        {
            Polyline poly = new Polyline();           
            List<g3.Vector3d> points = dCurve3.Vertices.ToList();
            for (int i = 0; i < points.Count; i++)
            {
                g3.Vector3d point = points[i];
                poly.Add(new Point3d(point.x, point.y, point.z));
            }
            // A polyline converts to a degree-1 NURBS curve through the vertices in their original
            // order.
            return poly.ToNurbsCurve();
        }
        #endregion 

        #region Rhino.FEA 
        /// <summary>
        /// Get double collection from string array.
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static double[] ParseDashPattern(string pattern,double scale)
        {
            // A null, empty or whitespace pattern returns null, which ApplyDashPattern treats as a
            // solid line.
            if (string.IsNullOrWhiteSpace(pattern))
            {
                return null;
            }

            // Splitting on single spaces means a double space produces an empty token, which fails
            // parsing and throws. Each parsed value is multiplied by scale: "1.0 1.0 0.1 1.0" with
            // scale 2 gives {2, 2, 0.2, 2}.
            string[] unitvals = pattern.Split(' ');
            if (unitvals == null || unitvals.Length == 0)
            {
                return null;
            }

            var doubles = new double[unitvals.Length];

            for (int i = 0; i < unitvals.Length; i++)
            {
                double d;
                if (!double.TryParse(unitvals[i], NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                {
                    throw new Exception(unitvals[i] + " is not a valid number.");
                }

                // Zero or negative lengths throw; a pattern of zeros would otherwise never advance
                // t in ApplyDashPattern.
                if (d <= 0.0)
                {
                    throw new Exception("Dashes or gaps must have a strictly positive length.");
                }

                doubles[i] = d*scale;
            }

            return doubles;
        }
        /// <summary>
        /// Trim Curve based on the length of dash.
        /// </summary>
        /// <param name="curve"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static IEnumerable<Curve> ApplyDashPattern(Curve curve, double[] pattern)
        {
            // Entries alternate as dash, gap, dash, gap, and count wraps to 0 at the end of the
            // array. Each pass takes one dash and the entry after it as the gap, so with an odd
            // count the roles swap on the next cycle. The "Dash" pattern {1.0} on a curve 3.5 long
            // uses 1 as both dash and gap, giving dashes over [0,1] and [2,3], after which t
            // reaches 4 and the loop stops.
            if (pattern == null || pattern.Length == 0)
            {
                // With no pattern, the input curve itself is returned, not a copy.
                return new[] { curve };
            }
            var len = curve.GetLength();
            var output = new List<Curve>();
            double t = 0;
            int count = 0;
            do
            {
                var currentDash = pattern[count++];

                if (count >= pattern.Length)
                {
                    count = 0;
                }

                var end = t + currentDash;
                // The last dash is clipped at the curve's end.
                if (end > len)
                {
                    end = len;
                }
                double startParam, endParam;
                // Arc-length distances are converted to curve parameters before trimming.
                curve.LengthParameter(t, out startParam);
                curve.LengthParameter(end, out endParam);
                var sub = curve.Trim(startParam, endParam);
                
                // When Trim returns null, that dash is left out of the output.
                if (sub != null)
                {
                    output.Add(sub);
                }

                currentDash = pattern[count++];
                if (count >= pattern.Length)
                {
                    count = 0;
                }

                t = end + currentDash;
            } while (t < len);

            return output;
        }
        /// <summary>
        /// Builds a flat arrow outline on originPlane that points along the plane's X axis. A shaft
        /// of the given width starts at x = offset, and the barbs run at 45° with the same width as
        /// the shaft. The tip lies at offset + length + √2·width/2; with offset 0, width 1 and
        /// length 4, the tip is at about 4.707 and the shaft ends at about 2.793. The first point
        /// is repeated at the end to close the outline.
        /// </summary>
        public static Mesh DrawArrow(Plane originPlane ,double offset, double width, double length)
        {
            double Root2 = Math.Sqrt(2);
            Point3d[] pts = new Point3d[]
                {
                    originPlane.PointAt( offset, -width/2.0,0.0),
                    originPlane.PointAt( offset+length-(1.0+Root2)*(width/2.0), -width/2.0,0.0),
                    originPlane.PointAt( offset+0.75*length-0.5*Root2*(width/2.0), -(0.25*length-0.5*Root2*(width/2.0)),0.0),
                    originPlane.PointAt( offset+0.75*length+0.5*Root2*(width/2.0), -(0.25*length+0.5*Root2*(width/2.0)),0.0),
                    originPlane.PointAt( offset+length+Root2*(width/2.0), 0.0,0.0),
                    originPlane.PointAt( offset+0.75*length+0.5*Root2*(width/2.0), 0.25*length+0.5*Root2*(width/2.0),0.0),
                    originPlane.PointAt( offset+0.75*length-0.5*Root2*(width/2.0), 0.25*length-0.5*Root2*(width/2.0),0.0),
                    originPlane.PointAt( offset+length-(1.0+Root2)*(width/2.0), width/2.0,0.0),
                    originPlane.PointAt( offset, width/2.0,0.0),
                    originPlane.PointAt( offset, -width/2.0,0.0)
                    };
            Polyline outline = new Polyline(pts);
            Brep.CreatePlanarBreps(outline.ToNurbsCurve(), 0.001);
            Mesh modelMesh = new Mesh();
            // The closed outline is filled with a patch mesh; if patching fails, an empty mesh is
            // returned instead of null.
            Mesh mesh = Mesh.CreatePatch(outline, 0.001, null, null, null, null, true, 0);
            if (mesh != null)
            {
                modelMesh.Append(mesh);
            }
            return modelMesh;
        }
        #endregion
        #endregion
    }
}
