/*
 * Secant of a complex value, parsed as sec. For z = x + iy it returns 1/cos z as real and
 * imaginary scalar expressions over |cos z|² = cos²x + sinh²y. The denominator is built anew in
 * each getter.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Parsing;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.Trigonometry;

namespace jalritra.Lib.MathLib.Complex.Trigonometry
{
    [ParsingObject(ParsingObjectType.Function, 250, Character = "sec")]
    public class ComplexTrigSekans : SingleComplexToComplexOperator, IComplexExpression
    {
        public ComplexTrigSekans(IComplexExpression sub) : base(sub) { }

        public override IScalarExpression Real
        {
            get
            {
                ScalarAddition denominator = new ScalarAddition(new ScalarRaiseToPower(new ScalarTrigCosinus(sub.Real), ScalarExpressionValue.Two),
                    new ScalarRaiseToPower(new ScalarHypSinus(sub.Imag), ScalarExpressionValue.Two));

                // The real part is cos x · cosh y over the denominator. For z = iy, cos 0 = 1 and
                // the denominator is 1 + sinh²y = cosh²y, so this reduces to 1/cosh y.
                return new ScalarDivision(
                    new ScalarMultiplication(new ScalarTrigCosinus(sub.Real), new ScalarHypCosinus(sub.Imag)), denominator);
            }
        }

        public override IScalarExpression Imag
        {
            get
            {
                ScalarAddition denominator = new ScalarAddition(new ScalarRaiseToPower(new ScalarTrigCosinus(sub.Real), ScalarExpressionValue.Two),
                    new ScalarRaiseToPower(new ScalarHypSinus(sub.Imag), ScalarExpressionValue.Two));

                // The imaginary part is sin x · sinh y with a positive sign, unlike csc. cos z has
                // the imaginary part −sin x sinh y, and taking the reciprocal flips that sign.
                return new ScalarDivision(
                    new ScalarMultiplication(new ScalarTrigSinus(sub.Real), new ScalarHypSinus(sub.Imag)), denominator);
            }
        }

        public string StringExpression { get { return "sec(" + sub.StringExpression + ")"; } }
    }
}
