/*
 * Stores a rectangular grid of scalar expression trees, column index first, and applies every
 * operation element by element. Calculate lays values out row first in a ValueMatrix, and
 * BasicSimplify returns a new matrix. ConvertChilds rewrites elements in place. The triple
 * constructor makes a three-column matrix whose rows are the given triples. Both Calculate and
 * StringExpression swap the storage order so that rows come first.
 */
using System.Text;
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar.Matrix;
using jalritra.Lib.MathLib.Scalar.Vector;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// A matrix of scalar expressions, indexed [x, y] with x as the column and y as the row.
    /// </summary>
    public class ScalarMatrix : IMatrixExpression
    {
        /// <summary>
        /// Dimension 0 is the column x and dimension 1 is the row y.
        /// </summary>
        private IScalarExpression[,] data;
        private int priority;

        public ScalarMatrix(IScalarExpression[,] elements)
        {
            // The caller's array reference is kept as it is, so the caller and this matrix share
            // the same array.
            this.data = elements;
        }

        /// <summary>
        /// Each triple is a row: x 0, 1 and 2 are its X, Y and Z.
        /// </summary>
        public ScalarMatrix(ITripleExpression[] rows)
        {
            // Three columns and one row per triple; for the example rows (2,1,1), (4,3,3),
            // (8,7,9), data[0,1] is 4.
            this.data = new IScalarExpression[3, rows.Length];
            for (int y = 0; y < rows.Length; y++)
            {
                this.data[0, y] = rows[y].ExpressionX;
                this.data[1, y] = rows[y].ExpressionY;
                this.data[2, y] = rows[y].ExpressionZ;
            }
        }

        public IScalarExpression this[int x, int y]
        {
            // Only the array's own bounds apply; an index out of range throws
            // IndexOutOfRangeException.
            get { return this.data[x, y]; }
        }

        public int LengthX
        {
            get { return this.data.GetLength(0); }
        }

        public int LengthY
        {
            get { return this.data.GetLength(1); }
        }

        public ValueMatrix Calculate()
        {
            // Rows first, so that [[1,2],[3,4]] has the row (1,2) first.
            ValueMatrix result = new ValueMatrix(new int[] { LengthY, LengthX });
            // The result is indexed [row, column]: data[2,0], column 2 of row 0, goes to
            // result[0,2], which is 1 for the example matrix.
            for (int x = 0; x < LengthX; x++)
                for (int y = 0; y < LengthY; y++)
                    result[new int[] { y, x }] = this.data[x, y].Calculate();
            return result;
        }

        public IMatrixExpression BasicSimplify()
        {
            // A fresh array of the same shape, so this matrix keeps its elements.
            IScalarExpression[,] newExp = new IScalarExpression[LengthX, LengthY];
            for (int x = 0; x < LengthX; x++)
                for (int y = 0; y < LengthY; y++)
                    newExp[x, y] = this.data[x, y].BasicSimplify();
            return new ScalarMatrix(newExp);
        }

        /// <summary>
        /// The rows in turn, e.g. "[[a,b],[c,d]]".
        /// </summary>
        public string StringExpression
        {
            get
            {
                StringBuilder sb = new StringBuilder("[");
                // The outer loop walks rows and the inner loop walks columns: two columns a, b in
                // one row give "[[a,b]]". With no rows the result is "[]".
                for (int y = 0; y < LengthY; y++)
                {
                    if (y > 0)
                        sb.Append(',');
                    sb.Append('[');
                    for (int x = 0; x < LengthX; x++)
                    {
                        if (x > 0)
                            sb.Append(',');
                        sb.Append(this.data[x, y].StringExpression);
                    }
                    sb.Append(']');
                }
                sb.Append(']');
                return sb.ToString();
            }
        }

        public bool IsConstant
        {
            get
            {
                // foreach visits every element of the 2D array; an empty matrix counts as
                // constant.
                foreach (IScalarExpression e in this.data)
                    if (!e.IsConstant)
                        return false;
                return true;
            }
        }

        public int Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }

        public bool IsEntity
        {
            get { return false; }
        }

        public void ConvertChilds(string conversionType)
        {
            for (int x = 0; x < LengthX; x++)
                for (int y = 0; y < LengthY; y++)
                    ScalarConversionMap.Convert(ref this.data[x, y], conversionType);
        }

        /// <summary>
        /// Equal to a matrix of the same lengths whose elements are equal in place.
        /// </summary>
        public bool IsEqualTo(IExpression exp)
        {
            ScalarMatrix other = exp as ScalarMatrix;
            // Shapes are checked first so the loops below stay within other's bounds.
            if (other == null || other.LengthX != LengthX || other.LengthY != LengthY)
                return false;
            for (int x = 0; x < LengthX; x++)
                for (int y = 0; y < LengthY; y++)
                    if (!other.data[x, y].IsEqualTo(this.data[x, y]))
                        return false;
            return true;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            // Every element's variables are added, in storage order.
            foreach (IScalarExpression e in this.data)
                e.CollectVariables(vars, deep);
        }
    }
}
