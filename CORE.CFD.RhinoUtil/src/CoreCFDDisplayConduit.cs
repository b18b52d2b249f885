/*
 * Shows preview geometry and 3D text in Rhino viewports without adding them to the document, plus
 * an optional colour legend. Each added item is wrapped in its own PreviewBundle. The bounding-box
 * overrides pass the bundles' extents to Rhino, PreDrawObjects draws the bundles, and
 * DrawForeground draws the legend from MinValue, MaxValue, Variable and Units. The list overloads
 * of Add redraw the views afterwards; the single-item overloads do not. Purge empties the bundles
 * and hides the legend, and Bake copies bundle contents into a given document.
 */
using Rhino;
using Rhino.Display;

using CORE.CFD.Kernel.Colour;

using System;
using System.Collections.Generic;
using System.Drawing;

using Gem =  CORE.CFD.Kernel;
using Draw = System.Drawing;


namespace CORE.CFD.RhinoUtil
{
    public class CoreCFDDisplayConduit : DisplayConduit
    {
        /// <summary>
        /// Set by every Add call and cleared by Purge, so the most recently added item decides
        /// whether the legend is drawn.
        /// </summary>
        private bool showLegend;

        private List<PreviewBundle> OutputBundles { get; set; }

        private PreviewLegend Legend { get; set; }

        public double MinValue { get; set; }

		public double MaxValue { get; set; }

        public string Variable { get; set; }

        public string Units { get; set; }

        /// <summary>
        /// Replaced on every legend frame in DrawForeground according to Variable, so a value
        /// assigned from outside lasts only until the next legend draw.
        /// </summary>
        public Gradient m_Gradient = Gradient.Default();


        public CoreCFDDisplayConduit()
        {
            Enabled = true;
            OutputBundles = new List<PreviewBundle>();
            if (Variable != null && Variable.Contains("Lawson_LDDC_Distress"))
            { 
                m_Gradient = Gradient.Distress(); 
            }
            else
            {
                m_Gradient = Gradient.Default();
            }         
            Legend = new PreviewLegend();
        }
        public void Add(Rhino.Geometry.GeometryBase Geometry, bool legend)
        {
            try
            {
                // Each geometry gets its own bundle. Exceptions are caught and discarded, so the
                // list overload carries on with the next item.
                PreviewBundle p = new PreviewBundle();
                p.Add(Geometry);
                OutputBundles.Add(p);
                this.showLegend = legend;
            }
            catch (Exception)
            {
            }
        }
        public void Add(List<Rhino.Geometry.GeometryBase> Geometries, bool legend)
        {
            foreach (Rhino.Geometry.GeometryBase Geometry in Geometries)
            {
                this.Add(Geometry, legend);
            }
            this.Redraw();
        }
        public void Add(Text3d Text, Color Colour, bool legend)
        {
            try
            {
                PreviewBundle p = new PreviewBundle();
                p.Add(Text, Colour);
                OutputBundles.Add(p);
                this.showLegend = legend;
            }
            catch (Exception)
            {
            }
        }

        public void Add(List<Text3d> Texts, List<Color> Colour, bool legend)
        {
            for (int i = 0; i < Texts.Count; i++)
            {
                Text3d Text = Texts[i];
                Color col = Color.Black;
                // Colours are paired by index only when both lists have the same count; for
                // example three texts with two colours are all drawn black.
                if (Texts.Count == Colour.Count)
                {
                    col = Colour[i];
                }
                this.Add(Text, col, legend);

            }
            this.Redraw();
        }

        public void Bake(RhinoDoc doc, bool drawMeshesOnly)
        {
            OutputBundles.ForEach(o => o.Bake(doc, drawMeshesOnly));
        }
        public void Purge()
        {
            // Bundles are emptied but stay in the list, so later adds append new bundles after the
            // empty ones.
            OutputBundles.ForEach(o => o.Purge());
            this.showLegend = false;
            this.Redraw();
        }
        public void Redraw()
        {
            // With no active document nothing is redrawn.
            Rhino.RhinoDoc.ActiveDoc?.Views.Redraw();
        }

#region drawing
        protected override void CalculateBoundingBox(CalculateBoundingBoxEventArgs e)
        {
            base.CalculateBoundingBox(e);
            // Including the bundles' boxes makes the view's extents enclose preview geometry even
            // where it lies outside the document's objects.
            foreach (PreviewBundle p in OutputBundles)
            {
                e.IncludeBoundingBox(p.BoundingBox);
            }
        }
        protected override void CalculateBoundingBoxZoomExtents(CalculateBoundingBoxEventArgs e)
        {
            base.CalculateBoundingBoxZoomExtents(e);
            // Zoom Extents therefore also frames the preview geometry.
            foreach (PreviewBundle p in OutputBundles)
            {
                e.IncludeBoundingBox(p.BoundingBox);
            }
        }
        protected override void PreDrawObjects(DrawEventArgs e)
        {
            base.PreDrawObjects(e);
            foreach (PreviewBundle p in OutputBundles)
            {
                p.Draw(e);
            }
        }
        protected override void PostDrawObjects(DrawEventArgs e)
        {
            base.PostDrawObjects(e);
        }
        protected override void DrawForeground(DrawEventArgs e)
        {
            base.DrawForeground(e);

            int left, top, width, height, near, far;
            e.Viewport.GetScreenPort(out left, out top, out width, out height, out near, out far);
            int x = e.Viewport.ParentView.Size.Width;
            int y = e.Viewport.ParentView.Size.Height;

            // The legend is drawn only in the active viewport of the active view, and only in
            // standard modeling viewports, so it appears once rather than in every viewport.
            if (this.showLegend && e.Viewport.Id == e.RhinoDoc.Views.ActiveView.ActiveViewportID && e.Viewport.ViewportType == ViewportType.StandardModelingViewport)
            {
                // Both spellings of the distress variable select the distress gradient; any other
                // name, and null, use the default gradient.
                if (Variable != null && (Variable.Contains("Lawson_LDDC_Distress") || Variable.Contains("LAWSON_LDDC_Distress")))
                {
                    m_Gradient = Gradient.Distress();
                }
                else
                {
                    m_Gradient = Gradient.Default();
                }
                Legend.Draw(m_Gradient, this.MinValue, this.MaxValue, Variable, Units, e);
            }
        }
#endregion
    }
}
