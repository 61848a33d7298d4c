/*
 * Hyperbolic cosine node: it evaluates with Math.Cosh, prints as cosh(a), and differentiates
 * through the hyperbolic sine node by the chain rule.
 */
using System;

namespace jalritra.Lib.MathLib.Scalar.Trigonometry
{
    public class ScalarHypCosinus : SingleScalarOperator, IScalarExpression
    {
        public ScalarHypCosinus(IScalarExpression sub)
            : base(sub)
        {
        }

        #region IScalarExpression Members

        public double Calculate()
        {
            return Math.Cosh(sub.Calculate());
        }

        #endregion

        #region IExpression Members

        public string StringExpression
        {
            get
            {
                return "cosh(" + sub.StringExpression + ")";
            }
        }

        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cSub = sub.BasicSimplify();
            // cosh(0) = 1 is the only constant that folds.
            if (cSub.IsEntity && cSub.Calculate() == 0)
            {
                // Only an exact numeric zero folds; cosh(1) or cosh(x) stays as a node of the
                // simplified operand.
                return ScalarExpressionValue.One;
            }
            else
            {
                // A new node wraps the simplified operand, and the original node is left
                // unchanged.
                return new ScalarHypCosinus(cSub);
            }
        }

        /// <summary>
        /// This uses the unsimplified operand. Example: cosh(2x) at x=0.5 gives sinh(1)*2.
        /// </summary>
        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // d/dx cosh(u) = sinh(u) * u'.
            return new ScalarMultiplication(new ScalarHypSinus(sub), sub.Differentiate(var));
        }

        #endregion
    }
}
