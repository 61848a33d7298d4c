/*
 * Represents the inverse hyperbolic cosine of one sub-expression. It evaluates the value
 * numerically, prints it as acosh(...), folds to zero for an argument of exactly 1, and builds its
 * derivative by the chain rule.
 */
using System;
using jalritra.Lib.MathLib.Parsing;

namespace jalritra.Lib.MathLib.Scalar.Trigonometry
{
    [ParsingObject(ParsingObjectType.Function, 857, Character = "acosh")]
    public class ScalarHypArcCosinus : SingleScalarOperator, IScalarExpression
    {
        public ScalarHypArcCosinus(IScalarExpression sub)
            : base(sub)
        {
        }

        #region IScalarExpression Members

        /// <summary>
        /// Uses ln(x + sqrt(x-1)*sqrt(x+1)); for x below 1, Math.Pow of a negative base gives NaN.
        /// Example: x = 1 gives ln(1) = 0.
        /// </summary>
        public double Calculate()
        {
            return Math.Log(sub.Calculate() + Math.Pow(sub.Calculate() - 1, 1.0 / 2.0) * Math.Pow(sub.Calculate() + 1, 1.0 / 2.0), Math.E);
        }

        #endregion

        #region IExpression Members

        public string StringExpression
        {
            get
            {
                return "acosh(" + sub.StringExpression + ")";
            }
        }

        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cSub = sub.BasicSimplify();
            if (cSub.IsEntity && cSub.Calculate() == 1)
            {
                return ScalarExpressionValue.Zero;
            }
            else
            {
                return new ScalarHypArcCosinus(cSub);
            }
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // d/dx acosh(u) = u'/root(u^2 - 1, 2), with -1 added before u^2.
            return new ScalarDivision(sub.Differentiate(var), new ScalarRoot(new ScalarAddition(new ScalarExpressionValue(-1), new ScalarRaiseToPower(sub, ScalarExpressionValue.Two)), ScalarExpressionValue.Two));
        }

        #endregion
    }
}
