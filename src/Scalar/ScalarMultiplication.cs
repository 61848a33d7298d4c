/*
 * Product node over two scalar operands held by the base class. Calculate multiplies the evaluated
 * operands. BasicSimplify rebuilds the node from simplified operands and folds numbers, ones and
 * zeros. Differentiate applies the product rule, and IsEqualTo also accepts the operands in
 * swapped order.
 */
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// The product a*b.
    /// </summary>
    public class ScalarMultiplication : BiScalarOperator, IScalarExpression
    {
        public ScalarMultiplication(IScalarExpression first, IScalarExpression last)
            : base(first, last)
        {
        }

        public double Calculate()
        {
            return first.Calculate() * last.Calculate();
        }

        public string StringExpression
        {
            get { return "(" + first.StringExpression + "*" + last.StringExpression + ")"; }
        }

        /// <summary>
        /// Folds two numbers into one and drops a neutral operand; otherwise a new node of
        /// simplified operands.
        /// </summary>
        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cFirst = first.BasicSimplify();
            IScalarExpression cLast = last.BasicSimplify();
            ScalarMultiplication res = new ScalarMultiplication(cFirst, cLast);
            if (cFirst.IsEntity && cLast.IsEntity)
            {
                // Example: simplified operands 2 and 3 become one value node 6.
                return new ScalarExpressionValue(res.Calculate());
            }
            // a*1 and 1*a give a, a*0 and 0*a give 0.
            if (cLast.IsEntity && cLast.Calculate() == 1)
            {
                return cFirst;
            }
            if (cFirst.IsEntity && cFirst.Calculate() == 1)
            {
                return cLast;
            }
            // A number 0 on either side collapses the whole product, so (x*0) gives 0 even though
            // x itself may have no value to calculate.
            if ((cFirst.IsEntity && cFirst.Calculate() == 0) || (cLast.IsEntity && cLast.Calculate() == 0))
            {
                return ScalarExpressionValue.Zero;
            }
            return res;
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // (uv)' = u'v + uv'
            return new ScalarAddition(new ScalarMultiplication(first.Differentiate(var), last), new ScalarMultiplication(first, last.Differentiate(var)));
        }

        public override bool IsEqualTo(IExpression exp)
        {
            // Multiplication commutes, so b*a equals a*b.
            ScalarMultiplication other = exp as ScalarMultiplication;
            // (x*2) equals (2*x), because a swapped copy of other is compared with the base rule.
            return base.IsEqualTo(exp) || (other != null && base.IsEqualTo(new ScalarMultiplication(other.last, other.first)));
        }
    }
}
