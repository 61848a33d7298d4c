/*
 * Natural logarithm node over one operand held by the base class. Calculate evaluates the operand
 * and applies Math.Log. BasicSimplify simplifies the operand and folds only when it becomes the
 * number 1. Differentiate builds the quotient u'/u from the unsimplified operand.
 */
using System;

namespace jalritra.Lib.MathLib.Scalar.Logarithm
{
    public class ScalarNaturalLogarithm : SingleScalarOperator, IScalarExpression
    {
        public ScalarNaturalLogarithm(IScalarExpression sub)
            : base(sub)
        {
        }

        #region IScalarExpression Members

        /// <summary>
        /// ln(x) for x &gt; 0; 0 gives -Infinity and a negative x gives NaN.
        /// </summary>
        public double Calculate()
        {
            return Math.Log(sub.Calculate());
        }

        #endregion

        #region IExpression Members

        public string StringExpression
        {
            get
            {
                return "ln(" + sub.StringExpression + ")";
            }
        }

        public IScalarExpression BasicSimplify()
        {
            // The operand is simplified first so that the check below sees the reduced operand,
            // not the original tree.
            IScalarExpression cSub = sub.BasicSimplify();
            // ln(1) = 0 is the only constant that folds.
            if (cSub.IsEntity && cSub.Calculate() == 1)
            {
                return ScalarExpressionValue.Zero;
            }
            else
            {
                // An entity other than 1 is kept symbolic rather than folded to a number, so ln(2)
                // stays a logarithm node.
                return new ScalarNaturalLogarithm(cSub);
            }
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // d/dx ln(u) = u' / u.
            return new ScalarDivision(sub.Differentiate(var), sub);
        }

        #endregion
    }
}
