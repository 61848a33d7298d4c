using System;

namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// The n-th root of a, that is a^(1/n); VectorNorm takes its square root as root(sum,2).
    /// </summary>
    public class ScalarRoot : BiScalarOperator, IScalarExpression
    {
        public ScalarRoot(IScalarExpression first, IScalarExpression last)
            : base(first, last)
        {
        }

        public double Calculate()
        {
            return Math.Pow(first.Calculate(), 1.0 / last.Calculate());
        }

        public string StringExpression
        {
            get { return "root(" + first.StringExpression + "," + last.StringExpression + ")"; }
        }

        /// <summary>
        /// Folds two numbers into one; otherwise a new root of the simplified operands.
        /// </summary>
        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cFirst = first.BasicSimplify();
            IScalarExpression cLast = last.BasicSimplify();
            ScalarRoot res = new ScalarRoot(cFirst, cLast);
            if (cFirst.IsEntity && cLast.IsEntity)
            {
                return new ScalarExpressionValue(res.Calculate());
            }
            return res;
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // Differentiated as the power a^(1/n).
            return new ScalarRaiseToPower(first, new ScalarDivision(ScalarExpressionValue.One, last)).Differentiate(var);
        }
    }
}
