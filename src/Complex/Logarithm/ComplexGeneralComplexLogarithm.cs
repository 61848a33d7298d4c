/*
 * Complex logarithm of first to the base last, registered as the parser function log. The value is
 * a ComplexDivision of ComplexNaturalLogarithm(first) by ComplexNaturalLogarithm(last). Real and
 * Imag take the matching parts of that quotient.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Parsing;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.Logarithm;

namespace jalritra.Lib.MathLib.Complex.Logarithm
{
    [ParsingObject(ParsingObjectType.Function, 250, Character = "log")]
    public class ComplexGeneralComplexLogarithm : BiComplexToComplexOperator, IComplexExpression
    {
        public ComplexGeneralComplexLogarithm(IComplexExpression lsub, IComplexExpression lbase) : base(lsub, lbase) { }

        public override IScalarExpression Real { get { return ExpressionComplex.Real; } }
        public override IScalarExpression Imag { get { return ExpressionComplex.Imag; } }

        public override IComplexExpression ExpressionComplex
        {
            // A new division tree is built on every access, so Real and Imag each construct their
            // own copy.
            get { return new ComplexDivision(new ComplexNaturalLogarithm(first), new ComplexNaturalLogarithm(last)); }
        }

        /// <summary>
        /// Prints first before last, so the text form reads log(value,base).
        /// </summary>
        public string StringExpression { get { return "log(" + first.StringExpression + "," + last.StringExpression + ")"; } }

        /// <summary>
        /// Operands are compared by position, so log(a,b) and log(b,a) are different expressions.
        /// </summary>
        public override bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ComplexGeneralComplexLogarithm cexp = exp as ComplexGeneralComplexLogarithm;
                if ((cexp.first.IsEqualTo(first)) && (cexp.last.IsEqualTo(last))) { return true; }
            }

            return false;
        }
    }
}
