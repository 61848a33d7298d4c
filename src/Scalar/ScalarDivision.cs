namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// The quotient a/b.
    /// </summary>
    public class ScalarDivision : BiScalarOperator, IScalarExpression
    {
        public ScalarDivision(IScalarExpression first, IScalarExpression last)
            : base(first, last)
        {
        }

        public double Calculate()
        {
            return first.Calculate() / last.Calculate();
        }

        public string StringExpression
        {
            get { return "(" + first.StringExpression + "/" + last.StringExpression + ")"; }
        }

        /// <summary>
        /// Folds two numbers into one and drops a neutral operand; otherwise a new node of
        /// simplified operands.
        /// </summary>
        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cFirst = first.BasicSimplify();
            IScalarExpression cLast = last.BasicSimplify();
            ScalarDivision res = new ScalarDivision(cFirst, cLast);
            if (cFirst.IsEntity && cLast.IsEntity)
            {
                return new ScalarExpressionValue(res.Calculate());
            }
            // a/1 gives a.
            if (cLast.IsEntity && cLast.Calculate() == 1)
            {
                return cFirst;
            }
            return res;
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // (u/v)' = (u'v - uv') / v^2
            return new ScalarDivision(new ScalarSubstraction(new ScalarMultiplication(first.Differentiate(var), last), new ScalarMultiplication(first, last.Differentiate(var))), new ScalarRaiseToPower(last, ScalarExpressionValue.Two));
        }
    }
}
