/*
 * Gives operators that take a complex matrix and a complex vector and yield a complex vector their
 * vector-facing members, all built from the abstract ExpressionVector.
 */
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Complex;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class ComplexMatrixComplexVectorToComplexVectorOperator :
        ComplexMatrixComplexVectorOperator
    {
        protected ComplexMatrixComplexVectorToComplexVectorOperator(IComplexMatrixExpression matrix, IComplexVectorExpression vector)
            : base(matrix, vector)
        {
        }

        #region ComplexMatrix Methods
        public abstract int Length { get; }
        public abstract ComplexVector ExpressionVector { get; }
        /// <summary>
        /// Wraps ExpressionVector as the only vector of a new ComplexMatrix, so the result can be
        /// used where a matrix expression is expected.
        /// </summary>
        public virtual IComplexMatrixExpression ToMatrix()
        {
            IComplexVectorExpression[] vectors = new IComplexVectorExpression[1];
            vectors[0] = ExpressionVector;
            return new ComplexMatrix(vectors);
        }

        public virtual ValueComplexVector Calculate()
        {
            return ExpressionVector.Calculate();
        }
        /// <summary>
        /// Returns a new vector of the entries of ExpressionVector, each simplified on its own; the
        /// size comes from that vector's Length.
        /// </summary>
        public virtual IComplexVectorExpression BasicSimplify()
        {
            Complex.ComplexVector vector = ExpressionVector;
            Complex.IComplexExpression[] erg = new Complex.IComplexExpression[vector.Length];
            for (int i = 0; i < vector.Length; i++)
            {
                erg[i] = vector[i].BasicSimplify();
            }
            return new ComplexVector(erg);
        }
        #endregion
    }


}
