/*
 * Two abstract bases for operators that reduce one or two complex matrices to a single complex
 * value. A derived class gives only the real and imaginary parts as scalar expressions, and
 * evaluation and simplification are built from those.
 */
using jalritra.Lib.MathLib.Complex;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class BiComplexMatrixToComplexOperator :
        BiComplexMatrixOperator
    {
        protected BiComplexMatrixToComplexOperator(IComplexMatrixExpression first, IComplexMatrixExpression last)
            : base(first, last)
        {
        }

        #region IComplexExpression Methods
        public abstract Scalar.IScalarExpression Real { get; }
        public abstract Scalar.IScalarExpression Imag { get; }
        /// <summary>
        /// A new ScalarComplex is built on every read from the current Real and Imag.
        /// </summary>
        public virtual IComplexExpression ExpressionComplex { get { return new ScalarComplex(Real, Imag); } }
        public virtual ValueComplex Calculate()
        {
            return ExpressionComplex.Calculate();
        }
        /// <summary>
        /// Simplifies the real and imaginary parts separately and pairs them again in a new
        /// ScalarComplex.
        /// </summary>
        public virtual IComplexExpression BasicSimplify()
        {
            return new ScalarComplex(Real.BasicSimplify(), Imag.BasicSimplify());
        }
        #endregion
    }

    public abstract class SingleComplexMatrixToComplexOperator :
        SingleComplexMatrixOperator
    {
        protected SingleComplexMatrixToComplexOperator(IComplexMatrixExpression sub)
            : base(sub)
        {
        }

        #region IComplexExpression Methods
        public abstract Scalar.IScalarExpression Real { get; }
        public abstract Scalar.IScalarExpression Imag { get; }
        public virtual IComplexExpression ExpressionComplex { get { return new ScalarComplex(Real, Imag); } }
        public virtual ValueComplex Calculate()
        {
            // Evaluates the pair built by ExpressionComplex.
            return ExpressionComplex.Calculate();
        }
        /// <summary>
        /// Same part-wise simplification, for the one-matrix case.
        /// </summary>
        public virtual IComplexExpression BasicSimplify()
        {
            return new ScalarComplex(Real.BasicSimplify(), Imag.BasicSimplify());
        }
        #endregion
    }
}
