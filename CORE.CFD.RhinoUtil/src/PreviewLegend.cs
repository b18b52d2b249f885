/*
 * Draws a colour-scale legend in screen space over the viewport. Draw picks a layout from the
 * variable name. Names containing Lawson, LAWSON, NEN8100, Davenport or London get a vertical bar
 * in the lower-left corner with one text label per discrete class. All other variables get a
 * horizontal bar near the bottom centre with evenly spaced numeric ticks. Both layouts size
 * themselves as fractions of the viewport's pixel bounds, draw nothing in the Wireframe display
 * mode, and show the gradient as a bitmap produced by the supplied Gradient.
 */
using Gem = CORE.CFD.Kernel;
using CFD = CORE.CFD.RhinoUtil;

using Rhino.Display;
using Rhino.Geometry;

using System;
using Draw = System.Drawing;
using System.Drawing;
using System.Collections.Generic;

namespace CORE.CFD.RhinoUtil
{
    class PreviewLegend
    {
        /// <summary>
        /// Kept between frames and disposed before each replacement, so only one display bitmap is
        /// held at a time.
        /// </summary>
        private DisplayBitmap m_legend;

        /// <summary>
        /// Entries are indexed by class step; DrawLegendComfort reads entries 0 through maxValue,
        /// so the chosen list needs at least maxValue + 1 entries.
        /// </summary>
        List<string> labelLawsonLDDC = new List<string>()
        {
            "A -  2m/s <5% - Outdoor Dining",
            "B -  4m/s <5% - Pedestrian Sitting",
            "C -  6m/s <5% - Pedestrian Standing",
            "D -  8m/s <5% - Pedestrian Walking",
            "E - 10m/s <5% - Business Walking",
            "U - 10m/s >5% - Uncomfortable"
        };

        List<string> labelLawsonLDDCDistress = new List<string>()
        {
            "A -   <15m/s - Acceptable",
            "B - 15-20m/s - Unsafe for Frail People",
            "C -   >20m/s - Unsafe for All"
        };

        List<string> labelLawson2001 = new List<string>()
        {
            "A -  4m/s <5% - Sitting",
            "B -  6m/s <5% - Standing",
            "C -  8m/s <5% - Strolling",
            "D - 10m/s <5% - Business Walking",
            "E - 10m/s >5% - Uncomfortable",
            "S - 15m/s >0.023% - Unsafe Frail",
            "S - 20m/s >0.023% - Unsafe All"
        };

        List<string> labelLawson = new List<string>()
        {
            "A - 1.8m/s <2%  - Sitting Long",
            "B - 3.6m/s <2%  - Sitting Short",
            "C - 5.3m/s <2%  - Walking Leisurely",
            "D - 7.6m/s <2%  - Walking Fast",
            "E - 7.6m/s >=2% - Uncomfortable"
        };

        List<string> labelLondonLDDC = new List<string>()
        {
            "A - 2.5m/s <5% - Frequent Sitting",
            "B -   4m/s <5% - Occasional Sitting",
            "C -   6m/s <5% - Standing",
            "D -   8m/s <5% - Walking",
            "E -   8m/s >5% - Uncomfortable",
            "S -  15m/s >0.022% - Unsafe"
        };

        List<string> labelNEN8100Comfort = new List<string>()
        {
            "A - 5m/s <2.5%  - Sitting Long",
            "B - 5m/s <5%    - Sitting Short",
            "C - 5m/s <10%   - Walking Leisurely",
            "D - 5m/s <20%   - Walking Fast",
            "E - 5m/s >=20%  - Uncomfortable"
        };

        List<string> labelNEN8100Danger = new List<string>()
        {
            "A - 15m/s <0.05%  - No Risk",
            "B - 15m/s <0.30%  - Limited Risk",
            "C - 15m/s >=0.30% - Dangerous"
        };

        List<string> labelDavenport = new List<string>()
        {
            "A - 3.6m/s <1.5%  - Sitting Long",
            "B - 5.3m/s <1.5%  - Sitting Short",
            "C - 7.6m/s <1.5%  - Walking Leisurely",
            "D - 9.8m/s <1.5%  - Walking Fast",
            "E - 9.8m/s >=1.5% - Uncomfortable",
            "S - 15.1m/s >0.022% - Dangerous"
        };

        public PreviewLegend()
        {
            
        }

        public void Draw(Gem.Colour.Gradient gradient, double minValue, double maxValue, string variable, string units, DrawEventArgs e)
        {
            // A null or empty variable draws no legend at all.
            if (String.IsNullOrEmpty(variable)) return;

            // Contains is case-sensitive, so upper-case and mixed-case spellings are tested
            // separately.
            if (variable.Contains("LAWSON") || variable.Contains("Lawson") || variable.Contains("NEN8100") || variable.Contains("Davenport") || variable.Contains("London"))
            {
                this.DrawLegendComfort(gradient, minValue, maxValue, variable, units, e);
            }
            else
            {
                this.DrawLegend(gradient, minValue, maxValue, variable, units, e);
            }
        }

        private void DrawLegend(Gem.Colour.Gradient gradient, double minValue, double maxValue, string variable, string units, DrawEventArgs e)
        {
            var d = e.Display;
            var view = d.Viewport;

            // A null display mode also skips drawing, since both conditions must hold.
            if (view.DisplayMode != null && view.DisplayMode.EnglishName.ToLower() != "wireframe")
            {
                int x = view.Bounds.Width;
                int y = view.Bounds.Height;

                // For a 1200 x 800 viewport the bar is 400 px wide and 16 px high, its top sits at
                // yM = 800 - 3 * 800 / 50 = 752, and the text size is 12.
                int xFac = 3;
                int yFac = 50;
                int width = x / xFac;
                int height = y / yFac;

                Draw.Bitmap legendBMP = gradient.GenerateLegendBMP(width, height, true);

                // The bar is centred horizontally using the bitmap's actual width.
                int xM = x / 2 - legendBMP.Width / 2;
                int yM = y - (3 * y / yFac);
                m_legend?.Dispose();
                m_legend = new DisplayBitmap(legendBMP);

                d.DrawBitmap(m_legend, xM, yM);
                legendBMP.Dispose();
                Draw.Color col = System.Drawing.Color.Black;
                Draw.Rectangle rect = new Draw.Rectangle(xM, yM, width, height);
                d.Draw2dRectangle(rect, col, 1, System.Drawing.Color.Transparent);

                // The 21 ticks split the range into 20 equal steps, and every fifth tick carries a
                // value: with min 0 and max 10 the values read 0, 2.5, 5, 7.5 and 10.
                int labelFrequency = 20;
                int valFrequency = 5;
                string s;
                int textSize = System.Convert.ToInt32(0.75 * height);
                double xP;
                for (int i = 0; i < labelFrequency + 1; i++)
                {
                    // Values are rounded to two decimal places.
                    s = Math.Round( minValue + (double)i / (double)labelFrequency * (maxValue - minValue), 2).ToString();

                    xP = (double)i / (double)labelFrequency * width + xM;

                    PointF tickStart = new PointF((float)xP, (float)(yM + height));
                    PointF tickEnd = new PointF((float)xP, yM + height + 0.3f * textSize);

                    if (i % valFrequency == 0)
                    {                    
                        Point2d p2d = new Point2d(xP, (yM + height + 1.25 * textSize));
                        d.Draw2dText(s, col, p2d, true, textSize);                        
                        // Ticks with values are twice as long as the others, 0.6 against 0.3 of
                        // the text size.
                        tickEnd = new PointF((float)xP, yM + height + 0.6f * textSize);
                    }                    

                    d.Draw2dLine(tickStart, tickEnd, col, 1f);
                }

                // The first matching substring wins, so a name containing both Velocity and
                // Pressure is titled Velocity Magnitude; unmatched names are shown as given.
                string varName = variable;
                if (variable.Contains("Velocity")) { varName = "Velocity Magnitude"; }
                else if (variable.Contains("Pressure")) { varName = "Pressure"; }
                else if (variable.Contains("k_e") || variable.Contains("k_n")) { varName = "Turbulent Kinetic Energy"; }
                else if (variable.Contains("y_")) { varName = "Y-Plus (y+)"; }
                else if (variable.Contains("Strain")) { varName = "Strain"; }


                if (!string.IsNullOrEmpty(units) && units != "") 
                {
                    // Units are appended only when they are non-empty.
                    varName += " - " + units;
                }

                // The title is centred above the bar, in text 1.25 times the size of the tick
                // values.
                Point2d p = new Point2d(xM + width / 2, (yM - 1.25 * textSize));
                d.Draw2dText(varName, col, p, true, (int)(1.25 * textSize));
            }
        }

        private void DrawLegendComfort(Gem.Colour.Gradient gradient, double minValue, double maxValue, string variable, string units, DrawEventArgs e)
        {
            var d = e.Display;
            var view = d.Viewport;

            if (view.DisplayMode != null && view.DisplayMode.EnglishName.ToLower() != "wireframe")
            {
                int x = view.Bounds.Width;
                int y = view.Bounds.Height;

                // For a 1200 x 800 viewport the bar is 20 px wide and 133 px high, inset 20 px
                // from the left and 26 px from the bottom, so yM = 800 - 26 - 133 = 641; the font
                // height is 16 and the text size 12.
                int xFac = 60;
                int yFac = 30;

                // distance from edge (pixels / height)
                int xEdge = x / xFac;
                int yEdge = y / yFac;

                // default pixels per cell
                int barXFac = 60;
                int barYFac = 6;
                int width = x / barXFac;
                int height = y / barYFac;

                int fontHeight = y / 50;


                Draw.Bitmap legendBMP = gradient.GenerateLegendBMP(width, height, false);

                int xM = xEdge;
                int yM = y - yEdge - height;
                m_legend?.Dispose();
                m_legend = new DisplayBitmap(legendBMP);

                d.DrawBitmap(m_legend, xM, yM);
                legendBMP.Dispose();

                Draw.Color col = System.Drawing.Color.Black;
                Draw.Rectangle rect = new Draw.Rectangle(xM, yM, width, height);
                d.Draw2dRectangle(rect, col, 1, System.Drawing.Color.Transparent);

                string label;

                int textSize = System.Convert.ToInt32(0.75 * fontHeight);
                double yP;

                // A name matching no branch below keeps these labels and uses the variable name
                // itself as the title.
                List<string> labels = labelLawsonLDDC;

                // Criteria
                string mainTitle = variable;
                // Tests run in order and the first match wins; LAWSON_LDDC_criterion does not
                // match Lawson_criterion, because Contains is case-sensitive, so it reaches the
                // London LDDC branch.
                if (variable.Contains("LAWSON_LDDC_comfort"))
                {
                    mainTitle = "Lawson LDDC Comfort Criteria";
                    labels = labelLawsonLDDC;
                }
                else if (variable.Contains("LAWSON_LDDC_Distress") || variable.Contains("Lawson_LDDC_Distress"))
                {
                    mainTitle = "Lawson LDDC Distress and Safety Criteria";
                    labels = labelLawsonLDDCDistress;
                }
                else if (variable.Contains("LAWSON_2001_criterion"))
                {
                    mainTitle = "Lawson 2001 Comfort Criteria";
                    labels = labelLawson2001;
                }
                else if (variable.Contains("Lawson_criterion"))
                {
                    mainTitle = "Lawson Comfort Criteria";
                    labels = labelLawson;
                }
                else if (variable.Contains("LAWSON_LDDC_criterion"))
                {
                    mainTitle = "London LDDC Comfort Criteria";
                    labels = labelLondonLDDC;
                }
                else if (variable.Contains("London_LDDC"))
                {
                    mainTitle = "London LDDC Comfort Criteria";
                    labels = labelLondonLDDC;
                }
                else if (variable.Contains("Davenport_criterion"))
                {
                    mainTitle = "Davenport Comfort Criteria";
                    labels = labelDavenport;
                }
                else if (variable.Contains("NEN8100_COMFORT_criterion"))
                {
                    mainTitle = "NEN 8100 Comfort Criteria";
                    labels = labelNEN8100Comfort;
                }
                else if (variable.Contains("NEN8100_DANGER_criterion"))
                {
                    mainTitle = "NEN 8100 Danger Criteria";
                    labels = labelNEN8100Danger;
                }




                // Steps (colours are discrete)
                for (int i = 0; i < maxValue + 1; i++)
                {
                    // maxValue acts as the index of the last class: steps run from 0 to maxValue
                    // inclusive, and each is placed i / maxValue of the bar height below its top.
                    // With maxValue 5 and the 133 px bar at yM 641, labels sit at y 641, 667.6,
                    // 694.2 and so on to 774.
                    label = labels[i];
                    yP = (double)i / (double)maxValue * height + yM;

                    PointF tickStart = new PointF((float)(xM + width), (float)yP);
                    PointF tickEnd = new PointF(xM + 1.25f * width, (float)yP);

                    // Labels start a quarter bar width past the tick end and are shifted up by
                    // half the text size.
                    Point2d p2d = new Point2d((xM + 1.5f * width), (float)yP - 0.5 * textSize);
                    d.Draw2dText(label, col, p2d, false, textSize);

                    d.Draw2dLine(tickStart, tickEnd, col, 1f);
                }

                // Mesh type
                if (variable.Contains("U_gem")) { mainTitle += " GEM Velocity"; }
                else if (variable.Contains("U_max")) { mainTitle += " Max Velocity"; }

                // The title gets a GEM Velocity or Max Velocity suffix when the name contains
                // U_gem or U_max, and it is drawn at the bar's left edge, three text sizes above
                // it.
                Point2d p = new Point2d(xM, (yM - 3 * textSize));
                d.Draw2dText(mainTitle, col, p, false, (int)(1.25 * textSize));
            }
        }
    }
}
