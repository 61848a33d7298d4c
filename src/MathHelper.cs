/*
 * Finds the greatest common divisor of two doubles with Euclid's remainder recursion on their
 * absolute values; 12 and 18 give 6.
 */
using System;

namespace jalritra.Lib.MathLib
{
    class MathHelper
    {
        static public double EvaluateGcd(double a, double b)
        {
            if (a > b)
                return RecursiveGcd(Math.Abs(a), Math.Abs(b));
            else
                return RecursiveGcd(Math.Abs(b), Math.Abs(a));
        }

        private static double RecursiveGcd(double a, double b)
        {
            return (b > 0) ? RecursiveGcd(b, a % b) : a;
        }
    }
}
