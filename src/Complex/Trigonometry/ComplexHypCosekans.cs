/*
 * Hyperbolic cosecant of a complex value, parsed as csch. For z = x + iy the result is 1/sinh z,
 * written as separate real and imaginary scalar trees. Each tree is divided by |sinh z|² = sinh²x
 * + sin²y.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Parsing;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.Trigonometry;

namespace jalritra.Lib.MathLib.Complex.Trigonometry
{
    [ParsingObject(ParsingObjectType.Function, 250, Character = "csch")]
    public class ComplexHypCosekans : SingleComplexToComplexOperator, IComplexExpression
    {
        public ComplexHypCosekans(IComplexExpression sub) : base(sub) { }

        public override IScalarExpression Real
        {
            get
            {
                // Each getter builds its own denominator tree; Real and Imag share no nodes.
                ScalarAddition denominator = new ScalarAddition(new ScalarRaiseToPower(new ScalarHypSinus(sub.Real), ScalarExpressionValue.Two),
                    new ScalarRaiseToPower(new ScalarTrigSinus(sub.Imag), ScalarExpressionValue.Two));

                // The real part is sinh x · cos y over the denominator.
                return new ScalarDivision(
                    new ScalarMultiplication(new ScalarHypSinus(sub.Real), new ScalarTrigCosinus(sub.Imag)), denominator);
            }
        }

        public override IScalarExpression Imag
        {
            get
            {
                ScalarAddition denominator = new ScalarAddition(new ScalarRaiseToPower(new ScalarHypSinus(sub.Real), ScalarExpressionValue.Two),
                    new ScalarRaiseToPower(new ScalarTrigSinus(sub.Imag), ScalarExpressionValue.Two));

                // The imaginary part is −cosh x · sin y over the same denominator. For z = iπ/2,
                // sinh 0 = 0 and sin(π/2) = 1, so the denominator is 1, Real is 0 and Imag is −1,
                // which matches 1/sinh(iπ/2) = 1/i = −i.
                return new ScalarDivision(
                    new ScalarNegative(new ScalarMultiplication(new ScalarHypCosinus(sub.Real), new ScalarTrigSinus(sub.Imag))), denominator);
            }
        }

        public string StringExpression { get { return "csch(" + sub.StringExpression + ")"; } }
    }
}
