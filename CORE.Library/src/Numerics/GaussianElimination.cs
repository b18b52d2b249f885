/*
 * Solves n linear equations in place from an n x (n+1) augmented matrix. Forward elimination with
 * row swaps makes it upper triangular, and back substitution leaves the identity on the left and
 * the solution in the last column. It returns false when a zero pivot means there is no unique
 * solution.
 */
using System;

namespace CORE.Library.Numerics
{
    /// <summary>
    /// Gaussian Elimination is an algorithm for solving systems of linear equations.
    /// </summary>
    public class GaussianElimination
    {
        /// <summary>
        /// Gaussian Elimination is an algorithm for solving systems of linear equations.
        /// </summary>
        public static bool Solve(NumericalMatrix mat)
        {
            // The row count is null-safe, so the check below rejects both null and a wrong shape.
            int rows = mat == null ? 0 : mat.RowCount;

            if (mat == null || mat.ColumnCount != rows + 1)
                throw new ArgumentException("The algorithm must be provided with a (n x n+1) matrix.");

            if (rows < 1)
                throw new ArgumentException("The matrix must at least have one row.");

            // pivot for column
            for (int i = 0; i < rows - 1; i++)
            {
                if (mat[i, i] == 0)
                {
                    // A zero pivot is replaced by the first lower row with a nonzero entry here;
                    // if there is none, false is returned with the matrix partly reduced.
                    int j = i + 1;
                    for (; j < rows; ++j)
                        if (mat[j, i] != 0)
                            break;

                    // swap rows
                    if (j < rows && mat[j, i] != 0)
                    {
                        double[] tmp = new double[rows + 1];
                        for (int k = 0; k < rows + 1; k++)
                        {
                            tmp[k] = mat[j, k];
                            mat[j, k] = mat[i, k];
                            mat[i, k] = tmp[k];
                        }
                    }

                    // no unique solution
                    else
                        return false;
                }

                // make echelon matrix
                for (int k = i + 1; k < rows; k++)
                {
                    // Cross-multiplying avoids division yet zeroes column i: with a=2 and b=4, row
                    // i [2,3,1] turns row k [4,1,5] into [0,-10,6].
                    double a = mat[i, i];
                    double b = mat[k, i];

                    for (int j = 0; j < rows + 1; j++)
                    {
                        mat[k, j] = mat[k, j] * a - mat[i, j] * b;
                    }
                }
            }

            // reverse substitutions
            for (int i = rows - 1; i >= 0; i--)
            {
                double d = mat[i, i];
                if (d == 0)
                    return false;

                for (int j = 0; j < rows + 1; j++)
                    mat[i, j] /= d;

                for (int k = 0; k < i; k++)
                {
                    // Later rows already cleared this row's columns right of i, so only the
                    // right-hand side needs updating.
                    mat[k, rows] -= mat[k, i] * mat[i, rows];

                    mat[k, i] = 0;
                }
            }

            return true;
        }
    }
}
