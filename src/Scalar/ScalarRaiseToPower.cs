/*
 * Power node a^b. It evaluates with Math.Pow. Simplifying folds numeric operands and drops the
 * exponents 0 and 1. Differentiating uses the power rule for a constant exponent and the general
 * exponential rule otherwise.
 */
using System;
using jalritra.Lib.MathLib.Scalar.Logarithm;

namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// The power a^b.
    /// </summary>
    public class ScalarRaiseToPower : BiScalarOperator, IScalarExpression
    {
        public ScalarRaiseToPower(IScalarExpression first, IScalarExpression last)
            : base(first, last)
        {
        }

        public double Calculate()
        {
            return Math.Pow(first.Calculate(), last.Calculate());
        }

        public string StringExpression
        {
            get { return "(" + first.StringExpression + "^" + last.StringExpression + ")"; }
        }

        /// <summary>
        /// Folds two numbers into one and drops a neutral operand; otherwise a new node of
        /// simplified operands.
        /// </summary>
        public IScalarExpression BasicSimplify()
        {
            IScalarExpression cFirst = first.BasicSimplify();
            IScalarExpression cLast = last.BasicSimplify();
            ScalarRaiseToPower res = new ScalarRaiseToPower(cFirst, cLast);
            // Two numbers fold first, so 2^2 becomes 4 before the exponent checks run.
            if (cFirst.IsEntity && cLast.IsEntity)
            {
                return new ScalarExpressionValue(res.Calculate());
            }
            // a^1 gives a, a^0 gives 1.
            if (cLast.IsEntity && cLast.Calculate() == 1)
            {
                // The exponent is tested after simplification, so x^(2-1) returns x itself.
                return cFirst;
            }
            if (cLast.IsEntity && cLast.Calculate() == 0)
            {
                // This holds for any base, symbolic or not, so x^0 gives 1.
                return ScalarExpressionValue.One;
            }
            return res;
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // The test uses the unsimplified exponent. Example: x^2 at x=3 gives 2*3^1*1=6.
            // Otherwise the result contains ln u and a division by u; x^x at x=3 gives 27*(ln
            // 3+1).
            if (last.IsConstant)
            {
                // (u^v)' = v*u^(v-1)*u' for a constant exponent v.
                return new ScalarMultiplication(new ScalarMultiplication(last, new ScalarRaiseToPower(first, new ScalarSubstraction(last, ScalarExpressionValue.One))), first.Differentiate(var));
            }
            // (u^v)' = u^v*(v'*ln u + v*u'/u)
            return new ScalarMultiplication(new ScalarRaiseToPower(first, last), new ScalarAddition(new ScalarMultiplication(last.Differentiate(var), new ScalarNaturalLogarithm(first)), new ScalarDivision(new ScalarMultiplication(last, first.Differentiate(var)), first)));
        }
    }
}
