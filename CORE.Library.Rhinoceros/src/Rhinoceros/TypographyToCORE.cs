using Rh = Rhino;
using RhG = Rhino.Geometry;
using System.Drawing;

using G = CORE.Library.Geometries;

namespace CORE.Library.Rhinoceros
{
    public static class TypographyToCORE
    {
        public static CORE.Library.Graphics.Font ToCoreFont(this Rh.DocObjects.Font input)
        {
            // Only bold, italic and the family name carry over; other font settings are not read.
            return new Graphics.Font() { IsBold = input.Bold, IsItalic = input.Italic, Family = input.FamilyName  };
        }       
    }
}
