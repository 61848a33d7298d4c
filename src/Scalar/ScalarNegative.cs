/*
 * Unary minus node. It evaluates to the negated operand and prints as (-a). Simplifying folds a
 * numeric operand into one negated value. Differentiating gives the negated derivative. Operand
 * conversion, equality and variable collection come from the single-operand base.
 */
namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// The unary minus -a.
    /// </summary>
    public class ScalarNegative : SingleScalarOperator, IScalarExpression
    {
        public ScalarNegative(IScalarExpression sub)
            : base(sub)
        {
        }

        public double Calculate()
        {
            return -sub.Calculate();
        }

        public string StringExpression
        {
            get { return "(-" + sub.StringExpression + ")"; }
        }

        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cSub = sub.BasicSimplify();
            // A number folds into its negative.
            if (cSub.IsEntity)
            {
                // Example: (-(1+2)) first simplifies its operand to the number 3, so the result is
                // the value -3.
                return new ScalarExpressionValue(-cSub.Calculate());
            }
            return new ScalarNegative(cSub);
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            return new ScalarNegative(sub.Differentiate(var));
        }
    }
}
