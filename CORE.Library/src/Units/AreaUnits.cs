/*
 * Area units with the square meter as base. Each Value counts the unit in one square meter, so 3
 * m² converts to (3 × 10.76) / 1 = 32.28 ft².
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class AreaUnits
    {
        public static readonly AreaUnit SquareMillimeter = new AreaUnit("SquareMillimeter", 1000000);
        public static readonly AreaUnit SquareMeter = new AreaUnit("SquareMeter", 1);
        public static readonly AreaUnit SquareInch = new AreaUnit("SquareInch", 1550);
        public static readonly AreaUnit SquareFoot = new AreaUnit("SquareFoot", 10.76);
    }
}
