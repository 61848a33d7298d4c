using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib.Complex
{
    /// <summary>
    /// The quotient a/b of two complex expressions: (ar*br + ai*bi)/|b|^2 + i (ai*br - ar*bi)/|b|^2.
    /// </summary>
    public class ComplexDivision : BiComplexToComplexOperator, IComplexExpression
    {
        public ComplexDivision(IComplexExpression first, IComplexExpression last) : base(first, last) { }

        // |b|^2 = br^2 + bi^2, rebuilt for each part
        private IScalarExpression Denominator
        {
            get { return new ScalarAddition(new ScalarRaiseToPower(last.Real, ScalarExpressionValue.Two), new ScalarRaiseToPower(last.Imag, ScalarExpressionValue.Two)); }
        }

        public override IScalarExpression Real
        {
            get { return new ScalarDivision(new ScalarAddition(new ScalarMultiplication(first.Real, last.Real), new ScalarMultiplication(first.Imag, last.Imag)), Denominator); }
        }

        public override IScalarExpression Imag
        {
            get { return new ScalarDivision(new ScalarSubstraction(new ScalarMultiplication(first.Imag, last.Real), new ScalarMultiplication(first.Real, last.Imag)), Denominator); }
        }

        public string StringExpression { get { return "(" + first.StringExpression + "/" + last.StringExpression + ")"; } }

        /// <summary>
        /// Division does not commute, so the operands are compared in order only.
        /// </summary>
        public override bool IsEqualTo(IExpression exp)
        {
            ComplexDivision other = exp as ComplexDivision;
            return exp.GetType() == this.GetType() && other.first.IsEqualTo(first) && other.last.IsEqualTo(last);
        }
    }
}
