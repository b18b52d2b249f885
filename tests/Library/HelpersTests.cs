/*
 * Checks help-URL lookup on unit types and the type-relation helpers in Comparisons.
 */
using System;
using CORE.Library;
using CORE.Library.KernelUnits;
using CORE.Library.Utilities;
using Xunit;

namespace CORE.Tests.Library
{
    public class HelpersTests
    {
        [Fact]
        public void TypesGiveTheirHelpUrl()
        {
            Assert.Equal("https://help.unitdocs.example/code/units/acceleration", AttributeHelper.GetHelpURL(typeof(Acceleration)));
            // A type with no help URL, and a null type, both give an empty string rather than
            // throwing.
            Assert.Equal("", AttributeHelper.GetHelpURL(typeof(Length)));
            Assert.Equal("", AttributeHelper.GetHelpURL(null));
        }

        [Fact]
        public void TypesShareASemanticNetWhenOneDerivesFromTheOther()
        {
            // The base type comes first: Unit then Length is true, the reverse is false.
            Assert.True(Comparisons.IsSameOrSubclass(typeof(Unit), typeof(Length)));
            Assert.False(Comparisons.IsSameOrSubclass(typeof(Length), typeof(Unit)));
            // ShareSemanticNet holds in either order, and for a type paired with itself.
            Assert.True(Comparisons.ShareSemanticNet(typeof(Length), typeof(Unit)));
            Assert.True(Comparisons.ShareSemanticNet(typeof(Unit), typeof(Unit)));
            Assert.False(Comparisons.ShareSemanticNet(typeof(Length), typeof(Area)));
            // A generic interface type as the first argument does not count as a base of Unit.
            Assert.False(Comparisons.IsSameOrSubclass(typeof(IComparable<Unit>), typeof(Unit)));
        }
    }
}
