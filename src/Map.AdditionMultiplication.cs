/*
 * Rewrites a sum whose two sides share a term into a single product, as one simplification rule
 * keyed to ScalarAddition. ConvertTo tries the patterns in order and stops at the first match. It
 * builds the new node, passes it through BasicSimplify and stores the result back in exp.
 */
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib
{
    /// <summary>
    /// Registers this entry for ScalarAddition nodes under Simplification, so exp is expected to be
    /// a ScalarAddition when ConvertTo runs.
    /// </summary>
    [ConversionMapEntryAttribute(typeof(ScalarAddition), ConversionType.Simplification)]
    public class ScalarMapAdditionMultiplication : ScalarMapEntry
    {
        /// <summary>
        /// Returns true after replacing exp, and false when no pattern fits, leaving exp untouched.
        /// </summary>
        public override bool ConvertTo(ref IScalarExpression exp)
        {
            ScalarAddition sa = exp as ScalarAddition;

            //a+a -> 2a
            if (sa.PreExpression.IsEqualTo(sa.AfterExpression))
            {
                exp = new ScalarMultiplication(ScalarExpressionValue.Two, sa.PreExpression).BasicSimplify();
                return true;
            }

            //a*b+a -> (b+1)*a
            if (sa.PreExpression.GetType() == typeof(ScalarMultiplication))
            {
                // The type comparison is exact, so only a plain ScalarMultiplication matches.
                // Example: 3*x+3 matches on the left factor and becomes (x+1)*3.
                ScalarMultiplication bb = sa.PreExpression as ScalarMultiplication;
                if (bb.PreExpression.IsEqualTo(sa.AfterExpression))
                {
                    exp = new ScalarMultiplication(new ScalarAddition(bb.AfterExpression, ScalarExpressionValue.One), sa.AfterExpression).BasicSimplify();
                    return true;
                }
                if (bb.AfterExpression.IsEqualTo(sa.AfterExpression))
                {
                    exp = new ScalarMultiplication(new ScalarAddition(bb.PreExpression, ScalarExpressionValue.One), sa.AfterExpression).BasicSimplify();
                    return true;
                }
            }

            //a+b*a -> (b+1)*a
            if (sa.AfterExpression.GetType() == typeof(ScalarMultiplication))
            {
                ScalarMultiplication ba = sa.AfterExpression as ScalarMultiplication;
                if (ba.PreExpression.IsEqualTo(sa.PreExpression))
                {
                    exp = new ScalarMultiplication(new ScalarAddition(ba.AfterExpression, ScalarExpressionValue.One), sa.PreExpression).BasicSimplify();
                    return true;
                }
                if (ba.AfterExpression.IsEqualTo(sa.PreExpression))
                {
                    exp = new ScalarMultiplication(new ScalarAddition(ba.PreExpression, ScalarExpressionValue.One), sa.PreExpression).BasicSimplify();
                    return true;
                }
            }

            return false;
        }
    }
}
