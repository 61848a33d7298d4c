/*
 * Difference node over two scalar operands held by the base class. Calculate subtracts the
 * evaluated second operand from the first. BasicSimplify rebuilds the node from simplified
 * operands and folds numbers. Differentiate applies the difference rule term by term.
 */
namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// The difference a-b.
    /// </summary>
    public class ScalarSubstraction : BiScalarOperator, IScalarExpression
    {
        public ScalarSubstraction(IScalarExpression first, IScalarExpression last)
            : base(first, last)
        {
        }

        public double Calculate()
        {
            return first.Calculate() - last.Calculate();
        }

        public string StringExpression
        {
            get { return "(" + first.StringExpression + "-" + last.StringExpression + ")"; }
        }

        /// <summary>
        /// Folds two numbers into one and drops a neutral operand; otherwise a new node of
        /// simplified operands.
        /// </summary>
        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cFirst = first.BasicSimplify();
            IScalarExpression cLast = last.BasicSimplify();
            ScalarSubstraction res = new ScalarSubstraction(cFirst, cLast);
            if (cFirst.IsEntity && cLast.IsEntity)
            {
                // Example: simplified operands 5 and 2 become one value node 3.
                return new ScalarExpressionValue(res.Calculate());
            }
            // a-0 gives a.
            if (cLast.IsEntity && cLast.Calculate() == 0)
            {
                return cFirst;
            }
            // 0-a is not reduced, because it equals -a and not a, so (0-x) stays a difference
            // node.
            return res;
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // The result is not simplified, so d/dx of (x-y) comes out as the node (1-0).
            return new ScalarSubstraction(first.Differentiate(var), last.Differentiate(var));
        }
    }
}
