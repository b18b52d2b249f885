/*
 * Data-size units with the byte as base and decimal steps of 1000, so 1 byte is 0.001 KB.
 * Convert.GetDataSizeHumanReadable does not read them and steps by 1024 instead.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class DataUnits
    {
        public static readonly DataUnit B = new DataUnit("Byte", 1d);
        public static readonly DataUnit KB = new DataUnit("Kilo Byte", 0.001);
        public static readonly DataUnit MB = new DataUnit("Mega Byte", 0.000001);
        public static readonly DataUnit GB = new DataUnit("Giga Byte", 0.000000001);
        public static readonly DataUnit TB = new DataUnit("Terra Byte", 0.000000000001);
    }
}
