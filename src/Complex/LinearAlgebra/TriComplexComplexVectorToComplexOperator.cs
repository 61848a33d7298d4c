/*
 * Turns the four-child vector operator into a complex-valued one. Subclasses describe the result
 * as separate real and imaginary scalar expressions. These are paired into a ScalarComplex for
 * evaluation and simplified part by part.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class TriComplexComplexVectorToComplexOperator : TriComplexComplexVectorOperator
    {
        public abstract IScalarExpression Real { get; }
        public abstract IScalarExpression Imag { get; }

        protected TriComplexComplexVectorToComplexOperator(IComplexVectorExpression vector, IComplexExpression first, IComplexExpression middle, IComplexExpression last)
            : base(vector, first, middle, last) { }

        /// <summary>
        /// A new ScalarComplex is built on every read, so each access returns a distinct object.
        /// </summary>
        public virtual IComplexExpression ExpressionComplex { get { return new ScalarComplex(Real, Imag); } }

        public virtual ValueComplex Calculate()
        {
            return ExpressionComplex.Calculate();
        }

        public virtual IComplexExpression BasicSimplify()
        {
            // The real and imaginary parts are simplified independently; no simplification spans
            // both parts.
            return new ScalarComplex(Real.BasicSimplify(), Imag.BasicSimplify());
        }
    }
}
