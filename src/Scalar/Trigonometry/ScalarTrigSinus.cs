/*
 * Sine node: it evaluates with Math.Sin, prints as sin(a), and differentiates through the cosine
 * node by the chain rule.
 */
using System;

namespace jalritra.Lib.MathLib.Scalar.Trigonometry
{
    public class ScalarTrigSinus : SingleScalarOperator, IScalarExpression
    {
        public ScalarTrigSinus(IScalarExpression sub)
            : base(sub)
        {
        }

        #region IScalarExpression Members

        public double Calculate()
        {
            return Math.Sin(sub.Calculate());
        }

        #endregion

        #region IExpression Members

        public string StringExpression
        {
            get
            {
                return "sin(" + sub.StringExpression + ")";
            }
        }

        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cSub = sub.BasicSimplify();
            // sin(0) = 0 is the only constant that folds.
            if (cSub.IsEntity && cSub.Calculate() == 0)
            {
                // Only an exact numeric zero folds; sin(1) stays as a node, as the tests check.
                return ScalarExpressionValue.Zero;
            }
            else
            {
                // The simplified operand goes into a new node, and the original node is left
                // unchanged.
                return new ScalarTrigSinus(cSub);
            }
        }

        /// <summary>
        /// This uses the unsimplified operand. Example: sin(2x) at x=0.5 gives cos(1)*2.
        /// </summary>
        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // d/dx sin(u) = cos(u) * u'.
            return new ScalarMultiplication(new ScalarTrigCosinus(sub), sub.Differentiate(var));
        }

        #endregion
    }
}
