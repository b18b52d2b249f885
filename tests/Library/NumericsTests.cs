/*
 * Checks the matrix types and two numeric routines. Matrices are filled row by row from flat
 * arrays, so (2, 3, {1..6}) has rows 1,2,3 and 4,5,6. GaussianElimination.Solve works in place on
 * an augmented matrix: it returns true and leaves the solution in the last column, or returns
 * false for a singular system. The last test checks that the flat array is shared rather than
 * copied, and that shape mismatches are rejected.
 */
using System;
using CORE.Library.Numerics;
using Xunit;

namespace CORE.Tests.Library
{
    public class NumericsTests
    {
        [Fact]
        public void MatricesTransposeMultiplyAddAndPrint()
        {
            var a = new NumericalMatrix(2, 3, new double[] { 1, 2, 3, 4, 5, 6 });
            // Row 0 of the transpose is column 0 of a: 1, 4.
            DenseMatrix<double> t = a.Transpose();
            Assert.Equal(new double[] { 1, 4 }, t.GetRow(0));
            Assert.Equal(new double[] { 3, 6 }, a.GetColumn(2));

            // a times twice the identity is 2a; ToString ends every row, including the last, with
            // "\n".
            NumericalMatrix product = a.CreateMultiply(NumericalMatrix.CreateIdentity(3).CreateMultiply(2));
            Assert.Equal("2,4,6\n8,10,12\n", product.ToString());
            // 2a + a = 3a, read back as flat row-major data.
            Assert.Equal(new double[] { 3, 6, 9, 12, 15, 18 }, product.CreateAdd(a).OneDData);
            // Matrices compare by value: 2a - a equals a.
            Assert.Equal(a, product.CreateSubtract(a));
            Assert.Equal(new DenseMatrix<string>(1, 2), new DenseMatrix<string>(1, 2));

            var block = new NumericalMatrix(new double[,] { { 0, 0 } });
            // The 1x2 zero block overwrites row 1, columns 1 and 2, and leaves column 0 at 4.
            a.SetSubMatrix(1, 1, 1, 2, block);
            Assert.Equal(new double[] { 4, 0, 0 }, a.GetRow(1));
        }

        [Fact]
        public void GaussianEliminationSolvesSwappingAZeroPivotAndRefusesSingularSystems()
        {
            // y = 2 and x + y = 5, with the first pivot zero.
            var system = new NumericalMatrix(2, 3, new double[] { 0, 1, 2, 1, 1, 5 });
            // Solving gives x = 3 and y = 2.
            Assert.True(GaussianElimination.Solve(system));
            Assert.Equal(new double[] { 3, 2 }, system.GetColumn(2));

            // x + y + z = 6, x + y + 2z = 9 and x + 2y + z = 8: the second pivot is zero only after elimination.
            var later = new NumericalMatrix(3, 4, new double[] { 1, 1, 1, 6, 1, 1, 2, 9, 1, 2, 1, 8 });
            Assert.True(GaussianElimination.Solve(later));
            Assert.Equal(new double[] { 1, 2, 3 }, later.GetColumn(3));

            // Row 2 is twice row 1, so no unique solution exists and Solve returns false.
            var singular = new NumericalMatrix(2, 3, new double[] { 1, 2, 3, 2, 4, 6 });
            Assert.False(GaussianElimination.Solve(singular));
            // Column 0 is zero in every row, so no pivot can be found.
            Assert.False(GaussianElimination.Solve(new NumericalMatrix(2, 3, new double[] { 0, 1, 1, 0, 2, 2 })));

            // A 2x2 matrix with no right-hand column, and a 0x1 matrix with no rows, are both
            // rejected.
            Assert.Throws<ArgumentException>(() => GaussianElimination.Solve(new NumericalMatrix(2, 2)));
            Assert.Throws<ArgumentException>(() => GaussianElimination.Solve(new NumericalMatrix(0, 1)));
        }

        [Fact]
        public void LinearInterpolationExtrapolatesAndAveragesOnAZeroSpan()
        {
            // Taking the arguments as x, the two x ends and their y values: the slope is (3 - 4) /
            // (7 - 5) = -0.5, so at x = 1 the result is 4 + (1 - 5)(-0.5) = 6, outside the span.
            Assert.Equal(6.0, Interpolation.Linear(1, 5, 7, 4, 3));
            // Both x ends are 2, a zero span, so the result is the mean of 4 and 6.
            Assert.Equal(5.0, Interpolation.Linear(9, 2, 2, 4, 6));
        }

        [Fact]
        public void ShapesAreCheckedAndFlatDataIsShared()
        {
            var data = new double[] { 1, 2, 3, 4 };
            var m = new NumericalMatrix(2, 2, data);
            // The constructor keeps the caller's array, so this change shows up in m[1, 1].
            data[3] = 9;
            Assert.Equal(9, m[1, 1]);
            // Clone copies the data, so writing to the copy leaves m unchanged.
            var copy = (NumericalMatrix)m.Clone();
            copy[0, 0] = 7;
            Assert.Equal(1, m[0, 0]);

            // 3 values cannot fill 2x2.
            Assert.Throws<ArgumentException>(() => new NumericalMatrix(2, 2, new double[3]));
            Assert.Throws<ArgumentException>(() => m.Add(new NumericalMatrix(1, 2)));
            // A 2x2 matrix times a 3x1 matrix has mismatched inner sizes.
            Assert.Throws<ArgumentException>(() => m.CreateMultiply(new NumericalMatrix(3, 1)));
            // Row 2 is past the end of a 2-row matrix, which gives an index error rather than an
            // argument error.
            Assert.Throws<IndexOutOfRangeException>(() => m.GetRow(2));
            Assert.Throws<ArgumentException>(() => m.SetColumn(0, new double[3]));
            // The range runs to row 2 of a 2x2 target, past its last row.
            Assert.Throws<IndexOutOfRangeException>(() => m.SetSubMatrix(1, 2, 0, 1, m));
        }
    }
}
