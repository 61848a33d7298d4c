/*
 * Two-argument arctangent node. It evaluates with Math.Atan2 and prints both arguments. It folds
 * only when both arguments are numbers. It differentiates by a quotient built from the partial
 * derivatives of both arguments.
 */
using System;

namespace jalritra.Lib.MathLib.Scalar.Trigonometry
{
    /// <summary>
    /// The two-argument arctangent atan2(y, x): the angle of the point (x, y), in (-pi, pi].
    /// </summary>
    public class ScalarTrigArcTangens2 : BiScalarOperator, IScalarExpression
    {
        /// <summary>
        /// The first argument is y and is stored as the first operand; the second, x, is stored as
        /// the last. Printing and evaluation keep this order.
        /// </summary>
        public ScalarTrigArcTangens2(IScalarExpression y, IScalarExpression x)
            : base(y, x)
        {
        }

        public double Calculate()
        {
            return Math.Atan2(first.Calculate(), last.Calculate());
        }

        public string StringExpression
        {
            get { return "atan2(" + first.StringExpression + "," + last.StringExpression + ")"; }
        }

        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cFirst = first.BasicSimplify();
            IScalarExpression cLast = last.BasicSimplify();
            ScalarTrigArcTangens2 res = new ScalarTrigArcTangens2(cFirst, cLast);
            // With one symbolic argument nothing folds, so atan2(x,1) stays a node.
            if (cFirst.IsEntity && cLast.IsEntity)
            {
                return new ScalarExpressionValue(res.Calculate());
            }
            return res;
        }

        /// <summary>
        /// Example: atan2(x,1) at x=0.5 gives (1*1-0.5*0)/(1+0.25)=0.8.
        /// </summary>
        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // d atan2(y, x) = (x*y' - y*x') / (x^2 + y^2)
            return new ScalarDivision(new ScalarSubstraction(new ScalarMultiplication(last, first.Differentiate(var)), new ScalarMultiplication(first, last.Differentiate(var))),
                new ScalarAddition(new ScalarRaiseToPower(last, ScalarExpressionValue.Two), new ScalarRaiseToPower(first, ScalarExpressionValue.Two)));
        }
    }
}
