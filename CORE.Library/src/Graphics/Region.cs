/*
 * Describes a rectangle by origin and size in doubles, defaulting to a 1-by-1 area at the origin.
 * FillPattern uses it as its frame and shares it by reference when copied. Setters accept any
 * value, including negative sizes.
 */
using System;

namespace CORE.Library.Graphics {
    [Serializable]
    public class Region {
        
        private double x;
        private double y;
        private double width = 1;
        private double height = 1;

        public Region() { }
        public Region (double x, double y, double width, double height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
        
        public double X { get { return this.x; } set { x = value; } }
        public double Y { get { return this.y; } set { y = value; } }
        public double Width { get { return this.width; } set { width = value; } }
        public double Height { get { return this.height; } set { height = value; } }
    }
}
