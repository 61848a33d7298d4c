/*
 * Tests complex expression nodes built from real and imaginary scalar parts. Values are checked
 * against System.Numerics.Complex. Printed forms, equality, simplification, variable collection
 * and conversion are checked too. Each operator is evaluated through Calculate into a
 * ValueComplex, and both parts are compared to 12 decimal places.
 */
using jalritra.Lib.MathLib.Complex;
using jalritra.Lib.MathLib.Complex.Logarithm;
using jalritra.Lib.MathLib.Complex.Trigonometry;
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;
using Xunit;
using NComplex = System.Numerics.Complex;

namespace jalritra.Lib.MathLib.Tests
{
    public class ComplexTests
    {
        // a caller-side operator over the two-operand base, which accepts swapped operands
        private class ComplexSum : BiComplexToComplexOperator, IComplexExpression
        {
            public ComplexSum(IComplexExpression first, IComplexExpression last) : base(first, last) { }
            /// <summary>
            /// The two-operand base works from the Real and Imag scalar trees. Here each one sums
            /// the matching parts of both operands.
            /// </summary>
            public override IScalarExpression Real { get { return new ScalarAddition(first.Real, last.Real); } }
            public override IScalarExpression Imag { get { return new ScalarAddition(first.Imag, last.Imag); } }
            public string StringExpression { get { return "(" + first.StringExpression + "+" + last.StringExpression + ")"; } }
        }

        /// <summary>
        /// Builds a constant complex number from two numeric parts; it prints as (re+imi), for
        /// example (1+2i).
        /// </summary>
        private static ScalarComplex Z(double re, double im)
        {
            return new ScalarComplex(new ScalarExpressionValue(re), new ScalarExpressionValue(im));
        }

        private static void AssertComplex(NComplex expected, IComplexExpression actual)
        {
            ValueComplex v = actual.Calculate();
            // xUnit rounds both sides to 12 decimal places before comparing, so tiny
            // floating-point differences pass.
            Assert.Equal(expected.Real, v.Real, 12);
            Assert.Equal(expected.Imaginary, v.Imag, 12);
        }

        [Fact]
        public void SecantCosecantAndHyperbolicCosecant()
        {
            NComplex z = new NComplex(1, 2);
            // sec, csc and csch are the reciprocals of cos, sin and sinh, here checked at 1+2i.
            AssertComplex(1 / NComplex.Cos(z), new ComplexTrigSekans(Z(1, 2)));
            AssertComplex(1 / NComplex.Sin(z), new ComplexTrigCosekans(Z(1, 2)));
            AssertComplex(1 / NComplex.Sinh(z), new ComplexHypCosekans(Z(1, 2)));
            AssertComplex(1 / NComplex.Sinh(new NComplex(0.5, -1)), new ComplexHypCosekans(Z(0.5, -1)));
            Assert.Equal("sec((1+2i))", new ComplexTrigSekans(Z(1, 2)).StringExpression);
        }

        [Fact]
        public void LogarithmWithComplexBase()
        {
            // Log base 2 of 8 is 3, since 2^3=8.
            AssertComplex(new NComplex(3, 0), new ComplexGeneralComplexLogarithm(Z(8, 0), Z(2, 0)));
            // For a complex base, the expected value is ln z / ln b using principal logarithms.
            AssertComplex(NComplex.Log(new NComplex(-1, 1)) / NComplex.Log(new NComplex(2, 1)), new ComplexGeneralComplexLogarithm(Z(-1, 1), Z(2, 1)));
            Assert.Equal("log((8+0i),(2+0i))", new ComplexGeneralComplexLogarithm(Z(8, 0), Z(2, 0)).StringExpression);
        }

        [Fact]
        public void LogarithmWithScalarBase()
        {
            AssertComplex(new NComplex(3, 0), new ComplexGeneralScalarLogarithm(Z(8, 0), new ScalarExpressionValue(2)));
            AssertComplex(NComplex.Log10(new NComplex(1, 1)), new ComplexGeneralScalarLogarithm(Z(1, 1), new ScalarExpressionValue(10)));
            Assert.Equal("log((1+1i),10)", new ComplexGeneralScalarLogarithm(Z(1, 1), new ScalarExpressionValue(10)).StringExpression);
        }

        [Fact]
        public void NaturalLogarithmTakesThePrincipalBranch()
        {
            // -2-i lies below the negative real axis, so its principal imaginary part is
            // atan2(-1,-2), which lies in (-pi, 0).
            AssertComplex(NComplex.Log(new NComplex(-2, -1)), new ComplexNaturalLogarithm(Z(-2, -1)));
            // On the negative real axis the imaginary part is pi, the upper end of the principal
            // range.
            AssertComplex(NComplex.Log(new NComplex(-2, 0)), new ComplexNaturalLogarithm(Z(-2, 0)));
        }

        [Fact]
        public void EqualityKeepsTheOrderWhereTheOperationDoesNotCommute()
        {
            IComplexExpression a = Z(1, 2);
            IComplexExpression b = Z(3, 4);
            // The sum accepts swapped operands, while division and the complex-base logarithm do
            // not.
            Assert.True(new ComplexSum(a, b).IsEqualTo(new ComplexSum(b, a)));
            Assert.True(new ComplexDivision(a, b).IsEqualTo(new ComplexDivision(a, b)));
            Assert.False(new ComplexDivision(a, b).IsEqualTo(new ComplexDivision(b, a)));
            Assert.True(new ComplexGeneralComplexLogarithm(a, b).IsEqualTo(new ComplexGeneralComplexLogarithm(a, b)));
            Assert.False(new ComplexGeneralComplexLogarithm(a, b).IsEqualTo(new ComplexGeneralComplexLogarithm(b, a)));
            Assert.False(new ComplexGeneralScalarLogarithm(a, ScalarExpressionValue.Two).IsEqualTo(new ComplexGeneralScalarLogarithm(b, ScalarExpressionValue.Two)));
            Assert.False(new ComplexTrigSekans(a).IsEqualTo(new ComplexTrigCosekans(a)));
        }

        [Fact]
        public void BasicSimplifyGivesAScalarComplexOfSimplifiedParts()
        {
            // A variable with a null value; only its structure is used here, and nothing is
            // calculated.
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            IComplexExpression sec = new ComplexTrigSekans(new ScalarComplex(x, ScalarExpressionValue.Zero)).BasicSimplify();
            Assert.IsType<ScalarComplex>(sec);
            // cosh(0) and sinh(0) fold, so do the products and the sum with them
            Assert.Equal("((cos(x)/(cos(x)^2))+(0/(cos(x)^2))i)", sec.StringExpression);
            IComplexExpression log = new ComplexGeneralScalarLogarithm(Z(8, 0), new ScalarExpressionValue(2)).BasicSimplify();
            Assert.IsType<ScalarComplex>(log);
            // ln folds only ln(1), so ln 8 and ln 2 stay; atan2(0, 8) folds to 0 and drops out of the products
            Assert.Equal("((ln(8)*ln(2))/(ln(2)^2))", log.Real.StringExpression);
            // The imaginary part keeps 0/(ln(2)^2), because a zero numerator over a symbolic
            // denominator is not folded.
            Assert.Equal("(0/(ln(2)^2))", log.Imag.StringExpression);
        }

        [Fact]
        public void CollectVariablesAndConversionReachTheParts()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            ScalarExpressionVariable b = new ScalarExpressionVariable("b", null);
            // The conversion below rewrites z's real part x+x, and CollectVariables must find x
            // inside it.
            ScalarComplex z = new ScalarComplex(new ScalarAddition(x, x), ScalarExpressionValue.One);
            VariableManager vars = new VariableManager();
            // Collection passes through the logarithm into the cosecant and then into z's parts;
            // it also reaches the scalar base b.
            new ComplexGeneralScalarLogarithm(new ComplexTrigCosekans(z), b).CollectVariables(vars, false);
            // Assert.Same shows that the manager stored the very instance found in the tree; a
            // name it did not hold would produce a new variable.
            Assert.Same(x, vars.GetCreateVariable("x"));
            Assert.Same(b, vars.GetCreateVariable("b"));

            // Conversion reaches through two nested complex operators down to z's real part.
            new ComplexGeneralComplexLogarithm(new ComplexHypCosekans(z), Z(2, 0)).ConvertChilds("Simplification");
            // z is shared, so its own printed form shows x+x rewritten in place to 2*x.
            Assert.Equal("((2*x)+1i)", z.StringExpression);
        }
    }
}
