/*
 * Gives the mixed base for a real vector, a complex operand and a scalar a complex-vector result,
 * taken from the subclass's ExpressionVector. Conversion to a matrix, evaluation and
 * simplification are all derived from that one vector.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.LinearAlgebra;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class ComplexScalarVectorToComplexVectorOperator : Scalar.LinearAlgebra.ComplexScalarVectorOperator
    {
        public abstract ComplexVector ExpressionVector { get; }
        public abstract int Length { get; }

        /// <summary>
        /// Arguments reach the base in vector, complex, scalar order.
        /// </summary>
        protected ComplexScalarVectorToComplexVectorOperator(IVectorExpression vector, IComplexExpression complex, IScalarExpression scalar)
            : base(vector, complex, scalar) { }

        public virtual IComplexMatrixExpression ToMatrix()
        {
            return new ComplexMatrix(ExpressionVector);
        }

        public virtual ValueComplexVector Calculate()
        {
            return ExpressionVector.Calculate();
        }

        /// <summary>
        /// Builds a new ComplexVector of v.Length entries, each simplified on its own; nothing is
        /// merged across entries.
        /// </summary>
        public virtual IComplexVectorExpression BasicSimplify()
        {
            ComplexVector v = ExpressionVector;

            IComplexExpression[] tExp = new IComplexExpression[v.Length];

            for (int i = 0; i < v.Length; i++)
            {
                tExp[i] = v[i].BasicSimplify();
            }

            return new ComplexVector(tExp);
        }
    }
}
