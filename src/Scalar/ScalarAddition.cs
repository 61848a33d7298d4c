/*
 * Sum node over two scalar operands held by the base class. Calculate adds the evaluated operands.
 * BasicSimplify rebuilds the node from simplified operands and folds numbers. Differentiate
 * applies the sum rule term by term, and IsEqualTo widens the base comparison to the swapped
 * order.
 */
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// The sum a+b.
    /// </summary>
    public class ScalarAddition : BiScalarOperator, IScalarExpression
    {
        public ScalarAddition(IScalarExpression first, IScalarExpression last)
            : base(first, last)
        {
        }

        public double Calculate()
        {
            return first.Calculate() + last.Calculate();
        }

        public string StringExpression
        {
            get { return "(" + first.StringExpression + "+" + last.StringExpression + ")"; }
        }

        /// <summary>
        /// Folds two numbers into one and drops a neutral operand; otherwise a new node of
        /// simplified operands.
        /// </summary>
        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cFirst = first.BasicSimplify();
            IScalarExpression cLast = last.BasicSimplify();
            // res is built before the checks so the constant case can reuse its Calculate; it is
            // returned only when no fold applies.
            ScalarAddition res = new ScalarAddition(cFirst, cLast);
            if (cFirst.IsEntity && cLast.IsEntity)
            {
                // Example: simplified operands 2 and 3 become one value node 5.
                return new ScalarExpressionValue(res.Calculate());
            }
            // a+0 and 0+a give a.
            if (cLast.IsEntity && cLast.Calculate() == 0)
            {
                return cFirst;
            }
            if (cFirst.IsEntity && cFirst.Calculate() == 0)
            {
                return cLast;
            }
            return res;
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // The result is not simplified, so d/dx of (x+y) comes out as the node (1+0).
            return new ScalarAddition(first.Differentiate(var), last.Differentiate(var));
        }

        public override bool IsEqualTo(IExpression exp)
        {
            // Addition commutes, so b+a equals a+b.
            ScalarAddition other = exp as ScalarAddition;
            // base.IsEqualTo is tried on the given order, then on a copy of other with its
            // operands swapped, so (x+2) equals (2+x); the null check keeps a non-addition from
            // reaching other.last.
            return base.IsEqualTo(exp) || (other != null && base.IsEqualTo(new ScalarAddition(other.last, other.first)));
        }
    }
}
