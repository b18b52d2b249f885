/*
 * Holds geometry, and 3D text with a colour for each text, for one preview, and keeps a running
 * bounding box over everything added. Entries are keyed by freshly generated Guids, and each text
 * colour is stored under the same key as its text. Draw renders meshes, curves and breps with
 * fixed colours chosen by the viewport's display mode, then draws the text. Bake copies meshes,
 * and optionally curves and breps, into a Rhino document. Purge clears all three dictionaries and
 * resets the bounding box to empty.
 */
using Rhino;
using Rhino.Display;
using Rhino.Geometry;

using System.Drawing;
using System.Collections.Generic;

using CFD = CORE.CFD.RhinoUtil;


namespace CORE.CFD.RhinoUtil
{
    public class PreviewBundle
    {
        private Dictionary<System.Guid, GeometryBase> BaseObjects;
        private Dictionary<System.Guid, Text3d> TextObjects;
        /// <summary>
        /// Shares keys with TextObjects; a text with no entry here is drawn black.
        /// </summary>
        private Dictionary<System.Guid, Color> TextColours;

        /// <summary>
        /// White is used for mesh and brep wires and as the diffuse colour of the shaded material.
        /// </summary>
        private readonly Color m_color;
        private readonly DisplayMaterial m_material;

        /// <summary>
        /// Curves are always drawn in this colour and thickness, whatever the display mode.
        /// </summary>
        private readonly Color e_color;
        private readonly int e_thickness;

        public BoundingBox BoundingBox { get; private set; }

        // default constructor
        public PreviewBundle()
        {
            BaseObjects = new Dictionary<System.Guid, GeometryBase>();
            TextObjects = new Dictionary<System.Guid, Text3d>();
            TextColours = new Dictionary<System.Guid, Color>();

            m_color = Color.White;
            m_material = new DisplayMaterial();
            m_material.Diffuse = m_color; 

            // The empty BoundingBox is invalid; Union with an invalid box gives the other box,
            // so the first item sets the extents.
            this.BoundingBox = BoundingBox.Empty;

            this.e_color = Color.DarkGray;
            this.e_thickness = 2;
        }

#region public voids
        public void Draw(DrawEventArgs e)
        {
            // Within a bundle, geometry is drawn before text.
            this.DrawBaseObjects(e);
            this.DrawTextObjects(e);
        }

        public void Add(GeometryBase obj)
        {
            // A new Guid per call gives every object its own entry; the replace branch runs only
            // if that Guid were already a key.
            System.Guid id = System.Guid.NewGuid();

            // Null geometry is ignored and leaves the bounding box unchanged.
            if (obj != null)
            {
                if (!BaseObjects.ContainsKey(id))
                {
                    BaseObjects.Add(id, obj);
                }
                else 
                {
                    BaseObjects[id] = obj;
                }

                // GetBoundingBox(false) asks for the fast, possibly looser box rather than the
                // accurate one; adding boxes spanning x 0..1 and then x 5..6 gives a union
                // spanning x 0..6.
                this.BoundingBox = BoundingBox.Union(BoundingBox, obj.GetBoundingBox(false));
            }
        }
        public void Add(Text3d text, Color colour)
        {
            System.Guid id = System.Guid.NewGuid();

            if (text != null)
            {
                if (!TextObjects.ContainsKey(id))
                {
                    TextObjects.Add(id, text);
                }
                else 
                {
                    TextObjects[id] = text;
                }

                // Storing the colour under the text's Guid lets DrawTextObjects find it.
                if (!TextColours.ContainsKey(id))
                {
                    TextColours.Add(id, colour);
                }
                else
                {
                    TextColours[id] = colour;
                }

                this.BoundingBox = BoundingBox.Union(BoundingBox, text.BoundingBox);
            }
        }

        public void Purge()
        {
            BaseObjects.Clear();
            TextObjects.Clear();
            TextColours.Clear();
            // Resetting to the empty box lets the next Add set the extents from scratch.
            this.BoundingBox = BoundingBox.Empty;
        }
        #endregion


        private void DrawBaseObjects(DrawEventArgs e)
        {
            foreach (KeyValuePair<System.Guid, Rhino.Geometry.GeometryBase> pair in BaseObjects)
            {
                // Dispatch is on the exact runtime type name, so each curve class is listed;
                // other types are neither drawn nor baked.
                switch (pair.Value.GetType().FullName)
                {
                    case "Rhino.Geometry.Mesh":

                        Mesh dispMesh = (Mesh)pair.Value;

                        Rhino.Display.DisplayModeDescription displayMode = e.Display.Viewport.DisplayMode;

                        // The mode's English name is lower-cased and compared exactly, so only the
                        // mode named Wireframe draws wires; every other mode goes on to the
                        // vertex-colour check.
                        if (displayMode != null && displayMode.EnglishName.ToLower() == "wireframe")
                        {
                            e.Display.DrawMeshWires(dispMesh, this.m_color);
                        }
                        else if (dispMesh.VertexColors != null && dispMesh.VertexColors.Count > 0)
                        {
                            // Meshes with vertex colours are drawn in those colours; meshes
                            // without them use the white material.
                            e.Display.DrawMeshFalseColors(dispMesh);
                        }
                        else
                        {
                            e.Display.DrawMeshShaded(dispMesh, this.m_material);
                        }


                        break;
                    case "Rhino.Geometry.NurbsCurve":
                    case "Rhino.Geometry.LineCurve":
                    case "Rhino.Geometry.PolylineCurve":
                    case "Rhino.Geometry.ArcCurve":
                    case "Rhino.Geometry.PolyCurve":
                    case "Rhino.Geometry.Curve":
                        // Every listed curve type derives from Curve, so one cast serves them all.
                        Curve dispCurve = (Curve)pair.Value;
                        e.Display.DrawCurve(dispCurve, this.e_color, this.e_thickness);
                        break;
                    case "Rhino.Geometry.Brep":
                        Brep dispBrep = (Brep)pair.Value;
                        // Breps use the same wireframe test as meshes but have no vertex-colour
                        // path.
                        if (e.Display.Viewport.DisplayMode != null && e.Display.Viewport.DisplayMode.EnglishName.ToLower() == "wireframe")
                        {
                            e.Display.DrawBrepWires(dispBrep, this.m_color);
                        }
                        else
                        {
                            e.Display.DrawBrepShaded(dispBrep, this.m_material);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        private void DrawTextObjects(DrawEventArgs e)
        {
            foreach (KeyValuePair<System.Guid, Rhino.Display.Text3d> pair in TextObjects)
            {
                System.Guid id = pair.Key;
                Rhino.Display.Text3d text = pair.Value;

                Color col = Color.Black;
                // A text added without a matching colour entry is drawn black.
                if (TextColours.ContainsKey(id))
                {
                    col = TextColours[id];
                }
                e.Display.Draw3dText(text, col);
            }
        }

        /// <summary>
        /// Meshes are always baked; curves and breps are skipped when drawMeshesOnly is true. Text
        /// objects are never baked. Views are redrawn after each added object.
        /// </summary>
        public void Bake(RhinoDoc doc, bool drawMeshesOnly)
        {                    
            foreach (KeyValuePair<System.Guid, Rhino.Geometry.GeometryBase> pair in BaseObjects)
            {
                switch (pair.Value.GetType().FullName)
                {
                    case "Rhino.Geometry.Mesh":

                        Rhino.Geometry.Mesh dispMesh = (Rhino.Geometry.Mesh)pair.Value;
                        // AddMesh returns Guid.Empty when the mesh is not added, so the views
                        // redraw only after a successful add.
                        if (doc.Objects.AddMesh(dispMesh) != System.Guid.Empty)
                        {
                            doc.Views.Redraw();
                        }
                        break;
                    case "Rhino.Geometry.NurbsCurve":
                    case "Rhino.Geometry.LineCurve":
                    case "Rhino.Geometry.PolylineCurve":
                    case "Rhino.Geometry.ArcCurve":
                    case "Rhino.Geometry.PolyCurve":
                    case "Rhino.Geometry.Curve":
                        if (!drawMeshesOnly)
                        {
                            Rhino.Geometry.Curve dispCurve = (Rhino.Geometry.Curve)pair.Value;
                            if (doc.Objects.AddCurve(dispCurve) != System.Guid.Empty)
                            {
                                doc.Views.Redraw();
                            }
                        }
                        break;
                    case "Rhino.Geometry.Brep":
                        // The drawMeshesOnly test comes first, so when it is set the brep is never
                        // added.
                        if (!drawMeshesOnly && doc.Objects.AddBrep((Rhino.Geometry.Brep)pair.Value) != System.Guid.Empty)
                        {
                            doc.Views.Redraw();
                        }
                        break;
                    default:
                        break;
                }

            }
        }
    }
}
