using System;

namespace CORE.Library.Numerics
{
    /// <summary>
    /// A General Matrix that is comprised of numerical row and column values.
    /// </summary>
    public class NumericalMatrix : DenseMatrix<double>
    {
        /// <summary>
        /// The off-diagonal zeros come from the default values of a new matrix.
        /// </summary>
        public static NumericalMatrix CreateIdentity(int order)
        {
            NumericalMatrix val = new NumericalMatrix(order, order);
            for (int i = 0; i < order; ++i)
                val[i, i] = 1;
            return val;
        }

        /// <summary>
        /// A General Matrix that is comprised of numerical row and column values.
        /// </summary>
        /// <param name="rowCount">Number of rows according to index</param>
        /// <param name="colCount">Number of columns according to index</param>
        public NumericalMatrix(int rowCount, int colCount) : base(rowCount, colCount) { }

        /// <summary>
        /// A General Matrix that is comprised of numerical row and column values.
        /// </summary>
        /// <param name="data">2D array to copy data into matrix</param>
        public NumericalMatrix(double[,] data) : base(data) { }

        /// <summary>
        /// A General Matrix that is comprised of numerical row and column values.
        /// </summary>
        /// <param name="rowCount">Number of rows according to index</param>
        /// <param name="colCount">Number of columns according to index</param>
        /// <param name="data">System of Equations items in a flattened, single dimensional array.</param>
        public NumericalMatrix(int rowCount, int colCount, params double[] data) : base(rowCount, colCount, data) { }

        /// <summary>
        /// A General Matrix that is comprised of numerical row and column values.
        /// </summary>
        /// <param name="matrix">NumericalMatrix to be copied.</param>
        public NumericalMatrix(NumericalMatrix matrix) : base(matrix) { }

        /// <summary>
        /// Scales every element in place.
        /// </summary>
        public void Multiply(double val)
        {
            int length = matrix.Length;
            for (int i = 0; i < length; i++)
                matrix[i] *= val;
        }

        /// <summary>
        /// Changes this matrix in place; both matrices must have the same row and column counts.
        /// </summary>
        public void Add(NumericalMatrix mat)
        {
            if (rowCount == mat.RowCount && colCount == mat.ColumnCount)
            {
                for (int i = 0; i < rowCount; ++i)
                    for (int j = 0; j < colCount; ++j)
                        this[i, j] += mat[i, j];
            }
            else
                throw new ArgumentException("Row and Column counts must be equal for matrix addition.");
        }

        /// <summary>
        /// Changes this matrix in place; both matrices must have the same row and column counts.
        /// </summary>
        public void Subtract(NumericalMatrix mat)
        {
            if (rowCount == mat.RowCount && colCount == mat.ColumnCount)
            {
                for (int i = 0; i < rowCount; ++i)
                    for (int j = 0; j < colCount; ++j)
                        this[i, j] -= mat[i, j];
            }
            else
                throw new ArgumentException("Row and Column counts must be equal for matrix addition.");
        }

        /// <summary>
        /// Works on a copy, so this matrix is unchanged.
        /// </summary>
        public NumericalMatrix CreateMultiply(double val)
        {
            NumericalMatrix newMatrix = (NumericalMatrix)Clone();
            newMatrix.Multiply(val);
            return newMatrix;
        }

        /// <summary>
        /// An (r x n) matrix times an (n x c) matrix gives r x c, e.g. 2x3 times 3x4 gives 2x4. The
        /// result starts at zero and sums the products.
        /// </summary>
        public NumericalMatrix CreateMultiply(NumericalMatrix mat)
        {
            if (colCount == mat.RowCount)
            {
                NumericalMatrix val = new NumericalMatrix(rowCount, mat.ColumnCount);
                for (int i = 0; i < rowCount; ++i)
                    for (int j = 0; j < mat.ColumnCount; ++j)
                        for (int k = 0; k < colCount; ++k)
                            val[i, j] += this[i, k] * mat[k, j];
                return val;
            }
            else throw new ArgumentException("Row count must equal column count");
        }

        /// <summary>
        /// Works on a copy; the shapes must match, or Add throws.
        /// </summary>
        public NumericalMatrix CreateAdd(NumericalMatrix mat)
        {
            NumericalMatrix newMatrix = (NumericalMatrix)Clone();
            newMatrix.Add(mat);
            return newMatrix;
        }

        public NumericalMatrix CreateSubtract(NumericalMatrix mat)
        {
            NumericalMatrix newMatrix = (NumericalMatrix)Clone();
            newMatrix.Subtract(mat);
            return newMatrix;
        }

        /// <summary>
        /// Overridden so the result is a NumericalMatrix. The base Clone builds a
        /// DenseMatrix&lt;double&gt;, which would fail the casts in the Create methods.
        /// </summary>
        public override object Clone()
        {
            NumericalMatrix val = new NumericalMatrix(rowCount, colCount);
            for (int i = 0; i < rowCount; ++i)
                for (int j = 0; j < colCount; ++j)
                    val[i, j] = this[i, j];
            return val;
        }
    }
}
