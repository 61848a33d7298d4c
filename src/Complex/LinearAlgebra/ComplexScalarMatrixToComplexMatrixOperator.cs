/*
 * Gives the mixed base for a real matrix, a complex operand and a scalar a complex-matrix result.
 * The subclass provides the dimensions and an explicit ComplexMatrix of element expressions. Row
 * and column extraction, evaluation and element-wise simplification all read that matrix once per
 * call, in the same way as the all-complex matrix operator.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.LinearAlgebra;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    /// <summary>
    /// The base lives in the scalar linear algebra namespace; the constructor forwards its
    /// arguments unchanged in matrix, complex, scalar order.
    /// </summary>
    public abstract class ComplexScalarMatrixToComplexMatrixOperator : Scalar.LinearAlgebra.ComplexScalarMatrixOperator
    {
        public abstract int LengthX { get; }
        public abstract int LengthY { get; }

        public abstract ComplexMatrix ExpressionMatrix { get; }

        protected ComplexScalarMatrixToComplexMatrixOperator(IMatrixExpression matrix, IComplexExpression complex, IScalarExpression scalar)
            : base(matrix, complex, scalar) { }

        /// <summary>
        /// Fixes row y and walks x from 0 to LengthX - 1 through the [x, y] indexer; for LengthX 2
        /// and y 3 the vector is [0,3], [1,3].
        /// </summary>
        public virtual IComplexVectorExpression GetRowVector(int y)
        {
            ComplexMatrix exp = ExpressionMatrix;
            IComplexExpression[] temp = new IComplexExpression[LengthX];

            for (int i = 0; i < LengthX; i++)
            {
                temp[i] = exp[i, y];
            }
            return new ComplexVector(temp);

        }

        /// <summary>
        /// Fixes column x and collects the LengthY entries [x, 0] through [x, LengthY - 1].
        /// </summary>
        public virtual IComplexVectorExpression GetColumnVector(int x)
        {
            ComplexMatrix exp = ExpressionMatrix;
            IComplexExpression[] temp = new IComplexExpression[LengthY];

            for (int i = 0; i < LengthY; i++)
            {
                temp[i] = exp[x, i];
            }
            return new ComplexVector(temp);
        }

        public virtual ValueComplexMatrix Calculate()
        {
            return ExpressionMatrix.Calculate();
        }

        /// <summary>
        /// Dimensions come from the matrix itself, not from LengthX and LengthY, and each element
        /// is simplified independently.
        /// </summary>
        public IComplexMatrixExpression BasicSimplify()
        {
            ComplexMatrix m = ExpressionMatrix;

            IComplexExpression[,] tExp = new IComplexExpression[m.LengthX, m.LengthY];

            for (int i = 0; i < m.LengthX; i++)
            {
                for (int k = 0; k < m.LengthY; k++)
                {
                    tExp[i, k] = m[i, k].BasicSimplify();
                }
            }

            return new ComplexMatrix(tExp);
        }
    }
}
