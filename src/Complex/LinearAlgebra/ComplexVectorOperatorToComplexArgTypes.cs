/*
 * Two abstract bases for operators that turn one or two complex vectors into one complex value. A
 * derived class supplies Real and Imag as scalar expressions. ExpressionComplex pairs them in a
 * ScalarComplex, Calculate evaluates that pair, and BasicSimplify simplifies each part on its own.
 */
using jalritra.Lib.MathLib.Complex;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class BiComplexVectorToComplexOperator :
        BiComplexVectorOperator
    {
        protected BiComplexVectorToComplexOperator(IComplexVectorExpression first, IComplexVectorExpression last)
            : base(first, last)
        {
        }

        #region IComplexExpression Methods
        public abstract Scalar.IScalarExpression Real { get; }
        public abstract Scalar.IScalarExpression Imag { get; }
        /// <summary>
        /// Rebuilt from Real and Imag on each read.
        /// </summary>
        public virtual IComplexExpression ExpressionComplex { get { return new ScalarComplex(Real, Imag); } }
        public virtual ValueComplex Calculate()
        {
            return ExpressionComplex.Calculate();
        }
        /// <summary>
        /// Part-wise: the simplified real and imaginary parts go into a new ScalarComplex.
        /// </summary>
        public virtual IComplexExpression BasicSimplify()
        {
            return new ScalarComplex(Real.BasicSimplify(), Imag.BasicSimplify());
        }
        #endregion
    }

    public abstract class SingleComplexVectorToComplexOperator :
        SingleComplexVectorOperator
    {
        protected SingleComplexVectorToComplexOperator(IComplexVectorExpression sub)
            : base(sub)
        {
        }

        #region IComplexExpression Methods
        public abstract Scalar.IScalarExpression Real { get; }
        public abstract Scalar.IScalarExpression Imag { get; }
        public virtual IComplexExpression ExpressionComplex { get { return new ScalarComplex(Real, Imag); } }
        public virtual ValueComplex Calculate()
        {
            return ExpressionComplex.Calculate();
        }
        /// <summary>
        /// As above, for the one-vector case.
        /// </summary>
        public virtual IComplexExpression BasicSimplify()
        {
            return new ScalarComplex(Real.BasicSimplify(), Imag.BasicSimplify());
        }
        #endregion
    }
}
