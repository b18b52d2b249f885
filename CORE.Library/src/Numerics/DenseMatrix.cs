using System;

namespace CORE.Library.Numerics
{
    /// <summary>
    /// A general collection of items that represents a System of Equations in a rectangular shape with height and width dimensions.
    /// </summary>
    /// <typeparam name="T">The data type of the DenseMatrix - int, double, object, etc.</typeparam>
    public class DenseMatrix<T> : ICloneable
    {
        /// <summary>
        /// Values are stored row by row. Cell (r,c) sits at r*colCount + c, so with 3 columns (1,2)
        /// is at 5.
        /// </summary>
        protected T[] matrix;
        protected int rowCount;
        protected int colCount;

        /// <summary>
        /// A general collection of items that represents a System of Equations in a rectangular shape with height and width dimensions.
        /// </summary>
        /// <param name="rowCount">Number of rows according to index</param>
        /// <param name="colCount">Number of columns according to index</param>
        public DenseMatrix(int rowCount, int colCount)
        {
            // Every cell starts as default(T).
            matrix = new T[rowCount * colCount];
            this.rowCount = rowCount;
            this.colCount = colCount;
        }

        /// <summary>
        /// A general collection of items that represents a System of Equations in a rectangular shape with height and width dimensions.
        /// </summary>
        /// <param name="data">2D array to copy data into matrix</param>
        public DenseMatrix(T[,] data)
        {
            // Values are copied, so later changes to data do not reach this matrix.
            matrix = new T[data.Length];
            rowCount = data.GetLength(0);
            colCount = data.GetLength(1);

            for (int i = 0; i < rowCount; ++i)
            {
                int offset = i * colCount;
                for (int j = 0; j < colCount; ++j)
                    matrix[offset + j] = data[i, j];
            }
        }

        /// <summary>
        /// A general collection of items that represents a System of Equations in a rectangular shape with height and width dimensions.
        /// </summary>
        /// <param name="rowCount">Number of rows according to index</param>
        /// <param name="colCount">Number of columns according to index</param>
        /// <param name="data">System of Equations items in a flattened, single dimensional array.</param>
        public DenseMatrix(int rowCount, int colCount, T[] data)
        {
            if (data.Length == rowCount * colCount)
            {
                // The array is kept, not copied, so writes through either data or this matrix show
                // in both.
                matrix = data;
                this.rowCount = rowCount;
                this.colCount = colCount;
            }
            else
                throw new ArgumentException("Data length must equal rowCount * colCount");
        }

        /// <summary>
        /// A general collection of items that represents a System of Equations in a rectangular shape with height and width dimensions.
        /// </summary>
        /// <param name="data">DenseMatrix to be copied.</param>
        public DenseMatrix(DenseMatrix<T> data)
        {
            rowCount = data.RowCount;
            colCount = data.ColumnCount;
            // Shares the source's backing array, so the two matrices change together.
            matrix = data.OneDData;
        }

        /// <summary>
        /// Indexer for DenseMatrix
        /// </summary>
        /// <param name="rowIdx">Index of matrix row.</param>
        /// <param name="colIdx">Index of matrix column.</param>
        /// <returns>Value at matrix row and column index.</returns>
        public T this[int rowIdx, int colIdx]
        {
            // Indices are not checked against the shape. A column past colCount reads the next
            // row, and only positions outside the flat array throw.
            get { return matrix[colCount * rowIdx + colIdx]; }
            set { matrix[colCount * rowIdx + colIdx] = value; }
        }

        /// <summary>
        /// 1D array representing two-dimensions.
        /// </summary>
        public T[] OneDData
        {
            // Returns the live backing array; writes to it change the matrix.
            get { return this.matrix; }
        }

        /// <summary>
        /// 2D array of table values.
        /// </summary>
        public T[,] TwoDData
        {
            get
            {
                // Builds a new array on every read, so repeated access copies the whole matrix
                // each time.
                T[,] val = new T[rowCount, colCount];

                for (int i = 0; i < rowCount; ++i)
                {
                    for (int j = 0; j < colCount; ++j)
                    {
                        val[i, j] = this[i, j];
                    }
                }
                return val;
            }
        }

        /// <summary>
        /// Number of rows.
        /// </summary>
        public int RowCount { get { return rowCount; } }

        /// <summary>
        /// Number of columns.
        /// </summary>
        public int ColumnCount { get { return colCount; } }

        /// <summary>
        /// Checks if row index is within the range of matrix boundary.
        /// </summary>
        /// <param name="rowIdx">Row index to check.</param>
        /// <returns>True if in range.</returns>
        protected bool IsRowIndexInRange(int rowIdx)
        {
            return 0 <= rowIdx && rowIdx < rowCount;
        }

        /// <summary>
        /// Checks if given column index is within the range of matrix boundary.
        /// </summary>
        /// <param name="colIdx">Column index to check.</param>
        /// <returns>True if in range.</returns>
        private bool IsColumnIndexInRange(int colIdx)
        {
            return 0 <= colIdx && colIdx < colCount;
        }

        /// <summary>
        /// Checks if given row and column index are within the range of matrix boundary.
        /// </summary>
        /// <param name="rowIdx">Row index to check.</param>
        /// <param name="colIdx">Column index to check.</param>
        /// <returns>True if in range.</returns>
        private bool IsRowAndColumnIndexInRange(int rowIdx, int colIdx)
        {
            return (IsRowIndexInRange(rowIdx) && IsColumnIndexInRange(colIdx));
        }

        /// <summary>
        /// Returns an array across the boundaries of a matrix with the common index position.
        /// </summary>
        /// <param name="rowIdx">Index to retrieve from the matrix.</param>
        /// <returns>All values in a single row.</returns>
        public T[] GetRow(int rowIdx)
        {
            if (IsRowIndexInRange(rowIdx))
            {
                // Returns a copy; changing it leaves the matrix unchanged.
                T[] result = new T[colCount];
                int offset = rowIdx * colCount;
                for (int i = 0; i < colCount; ++i)
                    result[i] = matrix[offset + i];
                return result;
            }
            else
                throw new IndexOutOfRangeException("Row must be in Matrix range.");
        }

        /// <summary>
        /// The row must be in range and data.Length must equal colCount; the values are copied in.
        /// </summary>
        public void SetRow(int rowIdx, T[] data)
        {
            if (IsRowIndexInRange(rowIdx))
            {
                int dataCount = data.Length;
                if (colCount == dataCount)
                {
                    int offset = rowIdx * colCount;
                    for (int i = 0; i < dataCount; ++i)
                        matrix[offset + i] = data[i];
                }
                else
                    throw new System.ArgumentException("Data count must equal column count");
            }
            else
                throw new System.IndexOutOfRangeException("Row must be in Matrix range.");
        }

        public T[] GetColumn(int colIdx)
        {
            if (IsColumnIndexInRange(colIdx))
            {
                T[] col = new T[rowCount];
                for (int i = 0; i < rowCount; ++i)
                    col[i] = matrix[colIdx + colCount * i];
                return col;
            }
            else
                throw new System.IndexOutOfRangeException("Column must be in Matrix range.");
        }

        public void SetColumn(int colIdx, T[] data)
        {
            if (IsColumnIndexInRange(colIdx))
            {
                int rowDataCount = data.Length;
                if (rowCount == rowDataCount)
                {
                    for (int i = 0; i < rowDataCount; ++i)
                        matrix[colIdx + colCount * i] = data[i];
                }
                else
                    throw new System.ArgumentException("Data count must equal row count");
            }
            else
                throw new System.IndexOutOfRangeException("Column must be in Matrix range.");
        }

        /// <summary>
        /// Here rowCount and colCount are the block size and hide the fields of the same name. Both
        /// corners must be inside, e.g. rowIdx 1 with rowCount 2 needs row 2 to exist.
        /// </summary>
        public void SetSubMatrix(int rowIdx, int rowCount, int colIdx, int colCount, DenseMatrix<T> data)
        {
            if (IsRowAndColumnIndexInRange(rowIdx, colIdx) && IsRowAndColumnIndexInRange((rowIdx + rowCount - 1), (colIdx + colCount - 1)))
            {
                for (int i = rowIdx; i < rowIdx + rowCount; ++i)
                    for (int j = colIdx; j < colIdx + colCount; ++j)
                        this[i, j] = data[(i - rowIdx), (j - colIdx)];
            }
            else
                throw new System.IndexOutOfRangeException("Row and Column indexi must be in range.");
        }

        /// <summary>
        /// An r x c matrix gives a new c x r one; this matrix is not changed.
        /// </summary>
        public DenseMatrix<T> Transpose()
        {
            DenseMatrix<T> val = new DenseMatrix<T>(colCount, rowCount);
            for (int i = 0; i < rowCount; ++i)
                for (int j = 0; j < colCount; ++j)
                    val[j, i] = this[i, j];
            return val;
        }

        /// <summary>
        /// Elements that implement ICloneable are cloned; all others are copied as they are, so
        /// reference types without ICloneable stay shared.
        /// </summary>
        public virtual object Clone()
        {
            DenseMatrix<T> val = new DenseMatrix<T>(rowCount, colCount);
            for (int i = 0; i < rowCount; ++i)
                for (int j = 0; j < colCount; ++j)
                {
                    T clonableMember = this[i, j];
                    if (clonableMember is ICloneable) val[i, j] = (T)((clonableMember as ICloneable).Clone());
                    else val[i, j] = clonableMember;
                }
            return val;
        }

        /// <summary>
        /// Commas separate values, and every row ends with "\n", including the last.
        /// </summary>
        public override string ToString()
        {
            string val = string.Empty;
            for (int i = 0; i < rowCount; ++i)
            {
                string row = string.Empty;
                for (int j = 0; j < colCount; ++j)
                {
                    if (j < colCount - 1)
                        row += string.Format("{0},", this[i, j]);
                    else
                        row += string.Format("{0}", this[i, j]);
                }
                val += row + "\n";
            }
            return val;
        }

        public override bool Equals(object obj)
        {
            // Subclasses pass this test, so a NumericalMatrix can equal a DenseMatrix<double> with
            // the same shape and values.
            if (obj is DenseMatrix<T>)
            {
                var other = obj as DenseMatrix<T>;
                if (rowCount == other.RowCount && colCount == other.ColumnCount)
                {
                    for (int i = 0; i < rowCount; ++i)
                        for (int j = 0; j < colCount; ++j)
                        {
                            if (!Equals(this[i, j], other[i, j]))
                                return false;
                        }

                    return true;
                }
                else return false;
            }
            else return false;
        }

        public override int GetHashCode() { return rowCount * 31 + colCount; }
    }
}
