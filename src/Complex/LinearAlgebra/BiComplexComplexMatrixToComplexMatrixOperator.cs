/*
 * Adds a complex-matrix result to the base for a matrix operand plus two complex operands. A
 * subclass supplies the dimensions and an explicit ComplexMatrix of element expressions. The row,
 * column, numeric and simplifying views below are all derived from that one matrix, which each
 * method reads once into a local.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class BiComplexComplexMatrixToComplexMatrixOperator : BiComplexComplexMatrixOperator
    {
        public abstract int LengthX { get; }
        public abstract int LengthY { get; }

        public abstract ComplexMatrix ExpressionMatrix { get; }

        protected BiComplexComplexMatrixToComplexMatrixOperator(IComplexMatrixExpression matrix, IComplexExpression first, IComplexExpression last)
            : base(matrix, first, last) { }

        /// <summary>
        /// The indexer order is [x, y], so a row keeps y fixed and walks x; for LengthX 3 and y 1
        /// the elements are [0,1], [1,1], [2,1]. The loop bound is the subclass's LengthX, which
        /// has to agree with the matrix width.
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
        /// Mirrors GetRowVector: x stays fixed and y runs from 0 to LengthY - 1, giving LengthY
        /// elements.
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
        /// Simplifies each element on its own and returns a new ComplexMatrix sized from m itself
        /// rather than from LengthX and LengthY; the operator node is not part of the result.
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
