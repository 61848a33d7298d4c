/*
 * Represents the inverse hyperbolic tangent of one sub-expression, with numeric evaluation, an
 * atanh(...) string, a fold to zero for an argument of exactly 0, and a chain-rule derivative
 * u'/(1 - u^2).
 */
using System;
using jalritra.Lib.MathLib.Parsing;

namespace jalritra.Lib.MathLib.Scalar.Trigonometry
{
    [ParsingObject(ParsingObjectType.Function, 858, Character = "atanh")]
    public class ScalarHypArcTangens : SingleScalarOperator, IScalarExpression
    {
        public ScalarHypArcTangens(IScalarExpression sub)
            : base(sub)
        {
        }

        #region IScalarExpression Members

        public double Calculate()
        {
            // Computes (ln(1+x) - ln(1-x))/2. For example, x = 0.5 gives (ln 1.5 - ln 0.5)/2 ≈
            // 0.549, x = 1 gives positive infinity, and |x| > 1 gives NaN.
            return (Math.Log(1 + sub.Calculate(), Math.E) / 2.0) - (Math.Log(1 - sub.Calculate(), Math.E) / 2.0);
        }

        #endregion

        #region IExpression Members

        public string StringExpression
        {
            get
            {
                return "atanh(" + sub.StringExpression + ")";
            }
        }

        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cSub = sub.BasicSimplify();
            if (cSub.IsEntity && cSub.Calculate() == 0)
            {
                return ScalarExpressionValue.Zero;
            }
            else
            {
                return new ScalarHypArcTangens(cSub);
            }
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // The denominator is 1 - u^2 with no root, unlike the asinh and acosh derivatives.
            return new ScalarDivision(sub.Differentiate(var), new ScalarSubstraction(ScalarExpressionValue.One, new ScalarRaiseToPower(sub, ScalarExpressionValue.Two)));
        }

        #endregion
    }
}
