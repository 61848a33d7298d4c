/*
 * Cosine node: it evaluates with Math.Cos, prints as cos(a), and differentiates through the sine
 * node, with the sign carried by a negation node.
 */
using System;

namespace jalritra.Lib.MathLib.Scalar.Trigonometry
{
    public class ScalarTrigCosinus : SingleScalarOperator, IScalarExpression
    {
        public ScalarTrigCosinus(IScalarExpression sub)
            : base(sub)
        {
        }

        #region IScalarExpression Members

        public double Calculate()
        {
            return Math.Cos(sub.Calculate());
        }

        #endregion

        #region IExpression Members

        public string StringExpression
        {
            get
            {
                return "cos(" + sub.StringExpression + ")";
            }
        }

        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cSub = sub.BasicSimplify();
            // cos(0) = 1 is the only constant that folds.
            if (cSub.IsEntity && cSub.Calculate() == 0)
            {
                // Only an exact numeric zero folds; any other operand stays inside a new cosine
                // node.
                return ScalarExpressionValue.One;
            }
            else
            {
                // The simplified operand goes into a new node, and the original node is left
                // unchanged.
                return new ScalarTrigCosinus(cSub);
            }
        }

        /// <summary>
        /// The minus wraps the whole product. Example: cos(2x) at x=0.5 gives -(sin(1)*2).
        /// </summary>
        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // d/dx cos(u) = -sin(u) * u'.
            return new ScalarNegative(new ScalarMultiplication(new ScalarTrigSinus(sub), sub.Differentiate(var)));
        }

        #endregion
    }
}
