/*
 * Checks the library's small extension methods: Unix time conversion, null-safe string conversion,
 * enum descriptions, character stripping, approximate equality, range remapping and adding ranges
 * to sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CORE.Library;
using Xunit;

namespace CORE.Tests.Geometry
{
    public class ExtensionMethodsTests
    {
        enum Kind
        {
            [Description("Described")] WithDescription,
            Plain
        }

        [Fact]
        public void ExtensionMethodsConvertCompareAndClean()
        {
            // Seconds are floored, so 1.9 s after the epoch gives 1 and 0.5 s before it gives -1.
            Assert.Equal(1, new DateTime(1970, 1, 1, 0, 0, 1, 900).ConvertToUnixTimestamp());
            Assert.Equal(-1, new DateTime(1969, 12, 31, 23, 59, 59, 500).ConvertToUnixTimestamp());
            Assert.Equal("", ((object)null).ToSafeString());
            Assert.Equal("Described", Kind.WithDescription.Description());
            // A member without a Description attribute falls back to its name.
            Assert.Equal("Plain", Kind.Plain.Description());
            Assert.Equal("abc", "a/b?c".RemoveCharacters());
            Assert.True(1.0.IsAlmostEqual(1.00000001));
            Assert.False(1.0.IsAlmostEqual(1.1, 0.1));
            // 5 is halfway across 0 to 10, so it maps halfway across 100 to 200, giving 150.
            Assert.Equal(150, 5.0.Remap(0, 10, 100, 200));
            var set = new HashSet<int> { 1 };
            // Values already present or repeated in the input are skipped, leaving 1 and 2.
            set.AddRange(new[] { 1, 2, 2 });
            Assert.Equal(new[] { 1, 2 }, set);
        }
    }
}
