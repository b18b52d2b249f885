/*
 * Type-relationship checks: ShareSemanticNet is true when either type equals the other or derives
 * from it.
 */
using System;
using System.Windows;

namespace CORE.Library.Utilities
{
    public class Comparisons
    {
        public static bool IsSameOrSubclass(Type potentialBase, Type potentialDescendant)
        {
            // IsSubclassOf excludes the type itself, hence the separate equality test.
            return potentialDescendant.IsSubclassOf(potentialBase)
                   || potentialDescendant == potentialBase;
        }

        public static bool ShareSemanticNet(Type A, Type B)
        {
            return IsSameOrSubclass(A, B) || A.IsSubclassOf(B);
        }
    }
}
