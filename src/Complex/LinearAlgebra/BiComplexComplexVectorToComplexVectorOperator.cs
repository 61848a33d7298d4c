/*
 * Specialises the base for a vector plus two complex operands into operators whose result is a
 * complex vector, which the subclass gives as ExpressionVector. Matrix conversion, evaluation and
 * simplification all start from that vector.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class BiComplexComplexVectorToComplexVectorOperator : BiComplexComplexVectorOperator
    {
        public abstract ComplexVector ExpressionVector { get; }
        public abstract int Length { get; }

        protected BiComplexComplexVectorToComplexVectorOperator(IComplexVectorExpression vector, IComplexExpression first, IComplexExpression last)
            : base(vector, first, last) { }

        /// <summary>
        /// The matrix shape is whatever the ComplexMatrix constructor taking a vector produces.
        /// </summary>
        public virtual IComplexMatrixExpression ToMatrix()
        {
            return new ComplexMatrix(ExpressionVector);
        }

        public virtual ValueComplexVector Calculate()
        {
            return ExpressionVector.Calculate();
        }

        /// <summary>
        /// Each entry is simplified separately into a new ComplexVector of v.Length elements.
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
