using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.Logarithm;
using jalritra.Lib.MathLib.Scalar.Trigonometry;

namespace jalritra.Lib.MathLib.Complex.Logarithm
{
    /// <summary>
    /// The principal natural logarithm of a complex argument: ln|z| + i arg(z).
    /// </summary>
    public class ComplexNaturalLogarithm : SingleComplexToComplexOperator, IComplexExpression
    {
        public ComplexNaturalLogarithm(IComplexExpression sub) : base(sub) { }

        public override IScalarExpression Real
        {
            // ln(sqrt(re^2 + im^2))
            get { return new ScalarNaturalLogarithm(new ScalarRoot(new ScalarAddition(new ScalarRaiseToPower(sub.Real, ScalarExpressionValue.Two), new ScalarRaiseToPower(sub.Imag, ScalarExpressionValue.Two)), ScalarExpressionValue.Two)); }
        }

        public override IScalarExpression Imag
        {
            // atan2(im, re), in (-pi, pi]
            get { return new ScalarTrigArcTangens2(sub.Imag, sub.Real); }
        }

        public string StringExpression { get { return "ln(" + sub.StringExpression + ")"; } }
    }
}
