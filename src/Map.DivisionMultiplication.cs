/*
 * Cancels a factor shared by the numerator and denominator of a quotient, as a simplification rule
 * keyed to ScalarDivision. ConvertTo checks, in order, equal sides, a power over its base, a base
 * over its power, a product over a factor and a factor over a product, comparing operands with
 * IsEqualTo. The first pattern that fits replaces exp and returns true. Most results pass through
 * BasicSimplify, and false leaves exp as it was.
 */
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib
{
    /// <summary>
    /// Ties this entry to ScalarDivision under Simplification, so exp is expected to be a
    /// ScalarDivision.
    /// </summary>
    [ConversionMapEntryAttribute(typeof(ScalarDivision), ConversionType.Simplification)]
    public class ScalarMapDivisionMultiplication : ScalarMapEntry
    {
        public override bool ConvertTo(ref IScalarExpression exp)
        {
            ScalarDivision se = exp as ScalarDivision;

            //a/a -> 1
            if (se.PreExpression.IsEqualTo(se.AfterExpression))
            {
                // Equal sides collapse straight to ScalarExpressionValue.One, with no further
                // simplification.
                exp = ScalarExpressionValue.One;
                return true;
            }

            //a^x/a -> a^(x-1)
            if (se.PreExpression.GetType() == typeof(ScalarRaiseToPower))
            {
                ScalarRaiseToPower ep = se.PreExpression as ScalarRaiseToPower;
                // Example: x^3/x builds x^(3-1), and BasicSimplify then receives that subtraction
                // node.
                if (ep.PreExpression.IsEqualTo(se.AfterExpression))
                {
                    exp = new ScalarRaiseToPower(ep.PreExpression, new ScalarSubstraction(ep.AfterExpression, ScalarExpressionValue.One)).BasicSimplify();
                    return true;
                }
            }

            //a/a^x -> 1/a^(x-1)
            if (se.AfterExpression.GetType() == typeof(ScalarRaiseToPower))
            {
                ScalarRaiseToPower ep = se.AfterExpression as ScalarRaiseToPower;
                // Example: x/x^3 becomes 1/x^(3-1); the base must match the whole numerator.
                if (ep.PreExpression.IsEqualTo(se.PreExpression))
                {
                    exp = new ScalarDivision(ScalarExpressionValue.One, new ScalarRaiseToPower(ep.PreExpression, new ScalarSubstraction(ep.AfterExpression, ScalarExpressionValue.One))).BasicSimplify();
                    return true;
                }
            }


            //a*b/a -> b
            //b*a/a -> b
            if (se.PreExpression.GetType() == typeof(ScalarMultiplication))
            {
                ScalarMultiplication em = se.PreExpression as ScalarMultiplication;
                if (em.PreExpression.IsEqualTo(se.AfterExpression))
                {
                    // The remaining factor is returned as it stands, without a BasicSimplify pass.
                    // Example: x*y/x gives y.
                    exp = em.AfterExpression;
                    return true;
                }
                if (em.AfterExpression.IsEqualTo(se.AfterExpression))
                {
                    exp = em.PreExpression;
                    return true;
                }

                //b*a^x/a -> b*a^(x-1)
                if (em.AfterExpression.GetType() == typeof(ScalarRaiseToPower))
                {
                    // Reached only when neither factor equals the denominator outright. Example:
                    // y*x^3/x gives y*x^(3-1).
                    ScalarRaiseToPower esat = em.AfterExpression as ScalarRaiseToPower;
                    if (esat.PreExpression.IsEqualTo(se.AfterExpression))
                    {
                        exp = new ScalarMultiplication(em.PreExpression, new ScalarRaiseToPower(esat.PreExpression, new ScalarSubstraction(esat.AfterExpression, ScalarExpressionValue.One))).BasicSimplify();
                        return true;
                    }
                }

                //a^x*b/a -> b*a^(x-1)
                if (em.PreExpression.GetType() == typeof(ScalarRaiseToPower))
                {
                    // Mirrors the previous case with the power on the left, and the result puts
                    // the other factor first, so x^3*y/x gives y*x^(3-1).
                    ScalarRaiseToPower esp = em.PreExpression as ScalarRaiseToPower;
                    if (esp.PreExpression.IsEqualTo(se.AfterExpression))
                    {
                        exp = new ScalarMultiplication(em.AfterExpression, new ScalarRaiseToPower(esp.PreExpression, new ScalarSubstraction(esp.AfterExpression, ScalarExpressionValue.One))).BasicSimplify();
                        return true;
                    }
                }
            }

            //a/(a*b) -> 1/b
            //a/(b*a) -> 1/b
            if (se.AfterExpression.GetType() == typeof(ScalarMultiplication))
            {
                ScalarMultiplication em = se.AfterExpression as ScalarMultiplication;
                if (em.PreExpression.IsEqualTo(se.PreExpression))
                {
                    // Example: x/(x*y) gives 1/y, which is then simplified.
                    exp = new ScalarDivision(ScalarExpressionValue.One, em.AfterExpression).BasicSimplify();
                    return true;
                }
                if (em.AfterExpression.IsEqualTo(se.PreExpression))
                {
                    exp = new ScalarDivision(ScalarExpressionValue.One, em.PreExpression).BasicSimplify();
                    return true;
                }

                //a/(b*a^x) -> 1/(b*a^(x-1))
                if (em.AfterExpression.GetType() == typeof(ScalarRaiseToPower))
                {
                    // Here the power sits on the right of the denominator's product, so x/(y*x^3)
                    // gives 1/(y*x^(3-1)).
                    ScalarRaiseToPower esat = em.AfterExpression as ScalarRaiseToPower;
                    if (esat.PreExpression.IsEqualTo(se.PreExpression))
                    {
                        exp = new ScalarDivision(ScalarExpressionValue.One, new ScalarMultiplication(em.PreExpression, new ScalarRaiseToPower(esat.PreExpression, new ScalarSubstraction(esat.AfterExpression, ScalarExpressionValue.One)))).BasicSimplify();
                        return true;
                    }
                }

                //a/(a^x*b) -> 1/(b*a^(x-1))
                if (em.PreExpression.GetType() == typeof(ScalarRaiseToPower))
                {
                    // Same rule with the power on the left; the other factor again moves first in
                    // the new product.
                    ScalarRaiseToPower esp = em.PreExpression as ScalarRaiseToPower;
                    if (esp.PreExpression.IsEqualTo(se.PreExpression))
                    {
                        exp = new ScalarDivision(ScalarExpressionValue.One, new ScalarMultiplication(em.AfterExpression, new ScalarRaiseToPower(esp.PreExpression, new ScalarSubstraction(esp.AfterExpression, ScalarExpressionValue.One)))).BasicSimplify();
                        return true;
                    }
                }
            }


            // No pattern matched. Products are searched only one level deep.
            return false;
        }
    }
}
