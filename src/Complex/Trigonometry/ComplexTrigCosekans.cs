/*
 * Cosecant of a complex value, parsed as csc. For z = x + iy it returns 1/sin z, split into real
 * and imaginary scalar expressions. Both parts share the denominator |sin z|² = sin²x + sinh²y,
 * which each getter rebuilds on its own.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Parsing;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.Trigonometry;

namespace jalritra.Lib.MathLib.Complex.Trigonometry
{
    [ParsingObject(ParsingObjectType.Function, 250, Character = "csc")]
    public class ComplexTrigCosekans : SingleComplexToComplexOperator, IComplexExpression
    {
        public ComplexTrigCosekans(IComplexExpression sub) : base(sub) { }

        public override IScalarExpression Real
        {
            get
            {
                ScalarAddition denominator = new ScalarAddition(new ScalarRaiseToPower(new ScalarTrigSinus(sub.Real), ScalarExpressionValue.Two),
                    new ScalarRaiseToPower(new ScalarHypSinus(sub.Imag), ScalarExpressionValue.Two));

                // The real part is sin x · cosh y over the denominator; for z = π/2 this is 1 · 1
                // / 1 = 1.
                return new ScalarDivision(
                    new ScalarMultiplication(new ScalarTrigSinus(sub.Real), new ScalarHypCosinus(sub.Imag)), denominator);
            }
        }

        public override IScalarExpression Imag
        {
            get
            {
                ScalarAddition denominator = new ScalarAddition(new ScalarRaiseToPower(new ScalarTrigSinus(sub.Real), ScalarExpressionValue.Two),
                    new ScalarRaiseToPower(new ScalarHypSinus(sub.Imag), ScalarExpressionValue.Two));

                // The imaginary part is −cos x · sinh y over the denominator; for real z, sinh 0 =
                // 0 makes it zero.
                return new ScalarDivision(
                    new ScalarNegative(new ScalarMultiplication(new ScalarTrigCosinus(sub.Real), new ScalarHypSinus(sub.Imag))), denominator);
            }
        }

        public string StringExpression { get { return "csc(" + sub.StringExpression + ")"; } }
    }
}
