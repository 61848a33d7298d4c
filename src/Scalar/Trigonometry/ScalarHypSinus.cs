/*
 * Hyperbolic sine node: it evaluates with Math.Sinh, prints as sinh(a), and differentiates through
 * the hyperbolic cosine node by the chain rule.
 */
using System;

namespace jalritra.Lib.MathLib.Scalar.Trigonometry
{
    public class ScalarHypSinus : SingleScalarOperator, IScalarExpression
    {
        public ScalarHypSinus(IScalarExpression sub)
            : base(sub)
        {
        }

        #region IScalarExpression Members

        public double Calculate()
        {
            return Math.Sinh(sub.Calculate());
        }

        #endregion

        #region IExpression Members

        public string StringExpression
        {
            get
            {
                return "sinh(" + sub.StringExpression + ")";
            }
        }

        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cSub = sub.BasicSimplify();
            // sinh(0) = 0 is the only constant that folds.
            if (cSub.IsEntity && cSub.Calculate() == 0)
            {
                // Only an exact numeric zero folds; sinh(1) or sinh(x) stays as a node of the
                // simplified operand.
                return ScalarExpressionValue.Zero;
            }
            else
            {
                // A new node wraps the simplified operand, and the original node is left
                // unchanged.
                return new ScalarHypSinus(cSub);
            }
        }

        /// <summary>
        /// This uses the unsimplified operand. Example: sinh(2x) at x=0.5 gives cosh(1)*2.
        /// </summary>
        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // d/dx sinh(u) = cosh(u) * u'.
            return new ScalarMultiplication(new ScalarHypCosinus(sub), sub.Differentiate(var));
        }

        #endregion
    }
}
