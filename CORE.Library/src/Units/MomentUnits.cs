/*
 * Moment units with the newton-metre as base, each Value counting the unit in one N·m. Kip entries
 * are the pound entries divided by 1000, and inch entries are about twelve times the feet ones.
 * For example, 1 kN·m gives (1 × 0.0007375621) / 0.001 ≈ 0.7376 kip·ft.
 */
using System;

namespace CORE.Library.Units
{
    [Serializable]
    public static class MomentUnits
    {
        public static readonly MomentUnit NewtonMetre = new MomentUnit("NewtonMetre", 1);
        public static readonly MomentUnit KilonewtonMetre = new MomentUnit("KilonewtonMetre", 0.001);
        public static readonly MomentUnit KilogramForceMetre = new MomentUnit("KilogramForceMetre", 0.1019716213);
        public static readonly MomentUnit PoundFeet = new MomentUnit("PoundFeet", 0.737562149);
        public static readonly MomentUnit PoundInches = new MomentUnit("PoundInches", 8.85074576738);
        public static readonly MomentUnit KipFeet = new MomentUnit("KipFeet", 0.0007375621);
        public static readonly MomentUnit KipInches = new MomentUnit("KipInches", 0.00885074576738);
    }
}
