/*
 * Builds one expression tree for each part of the library and prints its StringExpression with its
 * computed or simplified result. The parts are scalar functions of a bound variable, 3D vectors
 * and points, a 3×3 matrix, and complex functions. V turns each literal into a constant leaf, and
 * Show formats a ValueComplex with the invariant culture. Each tree is built, then read at once.
 */
using System;
using System.Globalization;
using jalritra.Lib.MathLib.Complex;
using jalritra.Lib.MathLib.Complex.Logarithm;
using jalritra.Lib.MathLib.Complex.Trigonometry;
using jalritra.Lib.MathLib.Geometry;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.LinearAlgebra;
using jalritra.Lib.MathLib.Scalar.Trigonometry;
using jalritra.Lib.MathLib.Scalar.Vector;

namespace jalritra.Lib.MathLib.Example
{
    /// <summary>
    /// Builds one expression of each part of the library and prints what it computes.
    /// </summary>
    class Program
    {
        static IScalarExpression V(double d)
        {
            return new ScalarExpressionValue(d);
        }

        static string Show(ValueComplex c)
        {
            // A negative imaginary part prints its own minus sign, so "+" is added only when Imag
            // is not below zero: real 1, imag -2 gives "1-2i", imag 2 gives "1+2i". G6 keeps six
            // significant digits.
            return c.Real.ToString("G6", CultureInfo.InvariantCulture) + (c.Imag < 0 ? "" : "+") + c.Imag.ToString("G6", CultureInfo.InvariantCulture) + "i";
        }

        static void Main()
        {
            // scalar expressions: a value, a derivative and a simplification
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", V(2));
            // x is bound to the constant 2, so every Calculate below that reaches x evaluates at x
            // = 2.
            IScalarExpression asinh = new ScalarHypArcSinus(x);
            Console.WriteLine("{0} at x = 2: {1}", asinh.StringExpression, asinh.Calculate().ToString(CultureInfo.InvariantCulture));
            // The derivative is a new tree that still holds the same x, so its Calculate also uses
            // the bound value 2.
            IScalarExpression derivative = asinh.Differentiate(x);
            Console.WriteLine("d/dx {0} = {1} = {2} at x = 2", asinh.StringExpression, derivative.BasicSimplify().StringExpression, derivative.Calculate().ToString(CultureInfo.InvariantCulture));
            IScalarExpression quotient = new ScalarDivision(new ScalarRaiseToPower(x, V(3)), x);
            // The text is kept first because Convert takes quotient by ref and may replace it with
            // a rewritten node.
            string before = quotient.StringExpression;
            // The conversion name must match a ConversionType member's ToString for any map entry
            // to apply.
            ScalarConversionMap.Convert(ref quotient, "Simplification");
            Console.WriteLine("{0} simplifies to {1}", before, quotient.StringExpression);

            // vectors and points
            VectorCrossMultiplication cross = new VectorCrossMultiplication(new Vector3D(V(1), V(2), V(3)), new Vector3D(V(4), V(5), V(6)));
            // By the math, (1,2,3)×(4,5,6) = (2*6-3*5, 3*1... ) is avoided here; componentwise it
            // is (2*6-3*5, 3*4-1*6, 1*5-2*4) = (-3, 6, -3).
            Console.WriteLine("{0} = {1}", cross.StringExpression, cross.BasicSimplify().StringExpression);
            Point3D a = new Point3D(new Vector3D(V(1), V(1), V(1)));
            Point3D b = new Point3D(new Vector3D(V(4), V(5), V(1)));
            // The points differ by (3, 4, 0), so by the math the distance is sqrt(9+16) = 5.
            Console.WriteLine("distance of {0} and {1} = {2}", a.StringExpression, b.StringExpression, a.GetDistanceOf(b).Calculate().ToString(CultureInfo.InvariantCulture));

            // matrices
            ScalarMatrix m = new ScalarMatrix(new ITripleExpression[] {
                new Vector3D(V(2), V(1), V(1)), new Vector3D(V(4), V(3), V(3)), new Vector3D(V(8), V(7), V(9)) });
            // m holds the rows (2,1,1), (4,3,3) and (8,7,9), so its transpose has these as
            // columns.
            MatrixTranspone trans = new MatrixTranspone(m);
            Console.WriteLine("{0} = {1}", trans.StringExpression, trans.Calculate());
            MatrixGaussElimination gauss = new MatrixGaussElimination(m);
            Console.WriteLine("{0} = {1}", gauss.StringExpression, gauss.Calculate());

            // complex functions
            ComplexTrigSekans sec = new ComplexTrigSekans(new ScalarComplex(V(1), V(2)));
            Console.WriteLine("{0} = {1}", sec.StringExpression, Show(sec.Calculate()));
            // By the math, log base 2 of the positive real 8 is 3 with a zero imaginary part.
            ComplexGeneralScalarLogarithm log = new ComplexGeneralScalarLogarithm(new ScalarComplex(V(8), V(0)), V(2));
            Console.WriteLine("{0} = {1}", log.StringExpression, Show(log.Calculate()));
        }
    }
}
