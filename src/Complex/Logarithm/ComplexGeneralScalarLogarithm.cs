/*
 * Complex logarithm of a complex value to a real base, also parsed as the function log. The real
 * base is lifted to a complex number with a zero imaginary part so that both logarithms are
 * complex. Their quotient supplies Real and Imag.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Parsing;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.Logarithm;

namespace jalritra.Lib.MathLib.Complex.Logarithm
{
    [ParsingObject(ParsingObjectType.Function, 250, Character = "log")]
    public class ComplexGeneralScalarLogarithm : ScalarComplexToComplexOperator, IComplexExpression
    {
        /// <summary>
        /// The base constructor receives lbase before lsub, the reverse of this constructor's
        /// parameter order.
        /// </summary>
        public ComplexGeneralScalarLogarithm(IComplexExpression lsub, IScalarExpression lbase) : base(lbase, lsub) { }

        public override IScalarExpression Real { get { return ExpressionComplex.Real; } }
        public override IScalarExpression Imag { get { return ExpressionComplex.Imag; } }

        public override IComplexExpression ExpressionComplex
        {
            get
            {
                // ScalarComplex(scalar, Zero) turns the real base b into b + 0i before its
                // logarithm is taken.
                return new ComplexDivision(new ComplexNaturalLogarithm(complex), new ComplexNaturalLogarithm(new ScalarComplex(scalar, ScalarExpressionValue.Zero)));
            }
        }

        /// <summary>
        /// Prints the complex value first and the scalar base second, mirroring the constructor
        /// parameters.
        /// </summary>
        public string StringExpression { get { return "log(" + complex.StringExpression + "," + scalar.StringExpression + ")"; } }
    }
}
