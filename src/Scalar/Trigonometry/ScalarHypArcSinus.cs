/*
 * Represents the inverse hyperbolic sine of one sub-expression, with numeric evaluation, an
 * asinh(...) string, a fold to zero for an argument of exactly 0, and a chain-rule derivative.
 */
using System;
using jalritra.Lib.MathLib.Parsing;

namespace jalritra.Lib.MathLib.Scalar.Trigonometry
{
    [ParsingObject(ParsingObjectType.Function, 856, Character = "asinh")]
    public class ScalarHypArcSinus : SingleScalarOperator, IScalarExpression
    {
        public ScalarHypArcSinus(IScalarExpression sub)
            : base(sub)
        {
        }

        #region IScalarExpression Members

        public double Calculate()
        {
            // Evaluates ln(x + sqrt(x*x + 1)) and calls sub.Calculate three times. x = 0 gives
            // ln(1) = 0, which matches the Zero that BasicSimplify returns.
            return Math.Log(sub.Calculate() + Math.Pow(sub.Calculate() * sub.Calculate() + 1, 1.0 / 2.0), Math.E);
        }

        #endregion

        #region IExpression Members

        public string StringExpression
        {
            get
            {
                return "asinh(" + sub.StringExpression + ")";
            }
        }

        public IScalarExpression BasicSimplify()
        {
            // The check sees the simplified argument. Otherwise a new node wraps that argument
            // rather than changing this one.
            IScalarExpression cSub = sub.BasicSimplify();
            if (cSub.IsEntity && cSub.Calculate() == 0)
            {
                return ScalarExpressionValue.Zero;
            }
            else
            {
                return new ScalarHypArcSinus(cSub);
            }
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            return new ScalarDivision(sub.Differentiate(var), new ScalarRoot(new ScalarAddition(ScalarExpressionValue.One, new ScalarRaiseToPower(sub, ScalarExpressionValue.Two)), ScalarExpressionValue.Two));
        }

        #endregion
    }
}
