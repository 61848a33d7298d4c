/*
 * Tests scalar expression nodes: evaluation against System.Math, printed forms, BasicSimplify
 * folding, the Simplification conversion map, equality and the variable manager. Derivatives are
 * checked numerically. Calculate runs on each derivative tree with the variable's stored value,
 * and results are compared to 12 decimal places.
 */
using System;
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.Logarithm;
using jalritra.Lib.MathLib.Scalar.Trigonometry;
using Xunit;

namespace jalritra.Lib.MathLib.Tests
{
    public class ScalarTests
    {
        private static ScalarExpressionValue V(double d)
        {
            return new ScalarExpressionValue(d);
        }

        private static ScalarExpressionVariable X(double value)
        {
            // Every variable from this helper is named x and carries a numeric value, so trees
            // containing it can be calculated.
            return new ScalarExpressionVariable("x", V(value));
        }

        private static string Simplified(IScalarExpression e)
        {
            // Convert takes the tree by reference because a rule may replace the root node, so the
            // string is read from e afterwards.
            ScalarConversionMap.Convert(ref e, "Simplification");
            return e.StringExpression;
        }

        [Fact]
        public void AsinhCalculatesSimplifiesAndDifferentiates()
        {
            ScalarExpressionVariable x = X(2);
            Assert.Equal(Math.Asinh(0.5), new ScalarHypArcSinus(V(0.5)).Calculate(), 12);
            Assert.Equal("asinh(x)", new ScalarHypArcSinus(x).StringExpression);
            // 3-3 folds to 0, and asinh(0) then folds to 0.
            Assert.Equal("0", new ScalarHypArcSinus(new ScalarSubstraction(V(3), V(3))).BasicSimplify().StringExpression);
            Assert.Equal("asinh(x)", new ScalarHypArcSinus(x).BasicSimplify().StringExpression);
            // d/dx asinh(x) = 1/sqrt(1+x^2), which at x=2 is 1/sqrt(5).
            Assert.Equal(1 / Math.Sqrt(5), new ScalarHypArcSinus(x).Differentiate(x).Calculate(), 12);
        }

        [Fact]
        public void AcoshCalculatesSimplifiesAndDifferentiates()
        {
            ScalarExpressionVariable x = X(2);
            Assert.Equal(Math.Acosh(3), new ScalarHypArcCosinus(V(3)).Calculate(), 12);
            Assert.Equal("acosh(x)", new ScalarHypArcCosinus(x).StringExpression);
            // acosh(1)=0 folds to a number.
            Assert.Equal("0", new ScalarHypArcCosinus(V(1)).BasicSimplify().StringExpression);
            Assert.Equal("acosh(x)", new ScalarHypArcCosinus(x).BasicSimplify().StringExpression);
            // d/dx acosh(x) = 1/sqrt(x^2-1), which at x=2 is 1/sqrt(3).
            Assert.Equal(1 / Math.Sqrt(3), new ScalarHypArcCosinus(x).Differentiate(x).Calculate(), 12);
        }

        [Fact]
        public void AtanhCalculatesSimplifiesAndDifferentiates()
        {
            ScalarExpressionVariable x = X(0.5);
            Assert.Equal(Math.Atanh(0.5), new ScalarHypArcTangens(V(0.5)).Calculate(), 12);
            Assert.Equal("atanh(x)", new ScalarHypArcTangens(x).StringExpression);
            Assert.Equal("0", new ScalarHypArcTangens(V(0)).BasicSimplify().StringExpression);
            Assert.Equal("atanh(x)", new ScalarHypArcTangens(x).BasicSimplify().StringExpression);
            // d/dx atanh(x) = 1/(1-x^2), which at x=0.5 is 1/0.75.
            Assert.Equal(1 / (1 - 0.25), new ScalarHypArcTangens(x).Differentiate(x).Calculate(), 12);
        }

        [Fact]
        public void SimplificationAppliesTheMapEntries()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            ScalarExpressionVariable y = new ScalarExpressionVariable("y", null);
            // Repeated terms merge into a coefficient: x+x gives 2*x, and 2x+x gives 3x whichever
            // side the coefficient stands on.
            Assert.Equal("(2*x)", Simplified(new ScalarAddition(x, x)));
            Assert.Equal("(3*x)", Simplified(new ScalarAddition(new ScalarMultiplication(V(2), x), x)));
            Assert.Equal("(3*x)", Simplified(new ScalarAddition(x, new ScalarMultiplication(x, V(2)))));
            // Powers of the same base cancel by subtracting exponents: x^3/x gives x^2, and x/x^3
            // gives 1/(x^2).
            Assert.Equal("(x^2)", Simplified(new ScalarDivision(new ScalarRaiseToPower(x, V(3)), x)));
            Assert.Equal("(1/(x^2))", Simplified(new ScalarDivision(x, new ScalarRaiseToPower(x, V(3)))));
            Assert.Equal("1", Simplified(new ScalarDivision(x, x)));
            // A factor shared by numerator and denominator cancels out of a product on either
            // side.
            Assert.Equal("y", Simplified(new ScalarDivision(new ScalarMultiplication(x, y), x)));
            // 5*x^4/x lowers the exponent inside the product to 3 and keeps the 5.
            Assert.Equal("(5*(x^3))", Simplified(new ScalarDivision(new ScalarMultiplication(V(5), new ScalarRaiseToPower(x, V(4))), x)));
            // x/(3*x^2) leaves 1 over 3 times x, the power 2-1 collapsing to x.
            Assert.Equal("(1/(3*x))", Simplified(new ScalarDivision(x, new ScalarMultiplication(V(3), new ScalarRaiseToPower(x, V(2))))));
            Assert.Equal("(1/y)", Simplified(new ScalarDivision(x, new ScalarMultiplication(y, x))));
            // (y-x) is not structurally equal to (x-y), so the quotient is not cancelled to -1.
            Assert.Equal("((x-y)/(y-x))", Simplified(new ScalarDivision(new ScalarSubstraction(x, y), new ScalarSubstraction(y, x))));
        }

        [Fact]
        public void SimplificationConvertsChildrenFirst()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            // The child x+x inside asinh is rewritten to 2*x, and the outer node is kept.
            Assert.Equal("asinh((2*x))", Simplified(new ScalarHypArcSinus(new ScalarAddition(x, x))));
        }

        [Fact]
        public void VariableManagerKeepsTheFirstVariableOfAName()
        {
            VariableManager vars = new VariableManager();
            // A name not yet held creates a new variable, which calculates to 1.
            ScalarExpressionVariable a = vars.GetCreateVariable("a");
            Assert.Equal(1, a.Calculate());
            // A held name returns the stored variable and ignores the value passed, so a still
            // gives 1, not 7.
            Assert.Same(a, vars.GetCreateVariable("a", V(7)));
            Assert.Equal(1, vars.GetCreateVariable("a", V(7)).Calculate());

            // Adding a variable under a held name keeps the first one.
            vars.AddVariable(new ScalarExpressionVariable("a", V(5)));
            Assert.Same(a, vars.GetCreateVariable("a"));

            ScalarExpressionVariable b = new ScalarExpressionVariable("b", V(5));
            vars.AddVariable(b);
            Assert.Same(b, vars.GetCreateVariable("b"));

            // Removing a name makes the next lookup create a fresh variable; other names stay.
            vars.RemoveVariable("a");
            Assert.NotSame(a, vars.GetCreateVariable("a"));
            Assert.Same(b, vars.GetCreateVariable("b"));
            // Clearing drops every name, so b is created anew.
            vars.ClearVariables();
            Assert.NotSame(b, vars.GetCreateVariable("b"));
        }

        [Fact]
        public void CollectVariablesGoesIntoValuesOnlyWhenDeep()
        {
            ScalarExpressionVariable z = new ScalarExpressionVariable("z", V(3));
            // y's value refers to z, so z is reachable only through a variable's value.
            ScalarExpressionVariable y = new ScalarExpressionVariable("y", new ScalarAddition(z, V(1)));
            IScalarExpression e = new ScalarHypArcSinus(new ScalarMultiplication(y, V(2)));

            VariableManager flat = new VariableManager();
            // A flat collection registers y but does not look into its value, so the lookup for z
            // creates a new variable.
            e.CollectVariables(flat, false);
            Assert.Same(y, flat.GetCreateVariable("y"));
            Assert.NotSame(z, flat.GetCreateVariable("z"));

            VariableManager deep = new VariableManager();
            // A deep collection also goes into y's value and registers z.
            e.CollectVariables(deep, true);
            Assert.Same(y, deep.GetCreateVariable("y"));
            Assert.Same(z, deep.GetCreateVariable("z"));
        }

        [Fact]
        public void VariableWithoutValueCannotBeCalculated()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            // Calculating reaches x, which has no value, and throws ExpressionVariableException.
            Assert.Throws<ExpressionVariableException>(delegate { new ScalarAddition(x, V(1)).Calculate(); });
        }

        [Fact]
        public void BasicSimplifyFoldsNumbersAndDropsNeutralElements()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            // (2+1)*(4-3) folds bottom-up to 3*1=3.
            Assert.Equal("3", new ScalarMultiplication(new ScalarAddition(V(2), V(1)), new ScalarSubstraction(V(4), V(3))).BasicSimplify().StringExpression);
            // 2^2 folds to 4, and 1/4 folds to 0.25.
            Assert.Equal("0.25", new ScalarDivision(V(1), new ScalarRaiseToPower(V(2), V(2))).BasicSimplify().StringExpression);
            // A root of two numbers folds through 27^(1/3).
            Assert.Equal("3", new ScalarRoot(V(27), V(3)).BasicSimplify().StringExpression);
            Assert.Equal("0", new ScalarNaturalLogarithm(V(1)).BasicSimplify().StringExpression);
            // ln folds only the argument 1, so ln 2 stays symbolic.
            Assert.Equal("ln(2)", new ScalarNaturalLogarithm(V(2)).BasicSimplify().StringExpression);

            Assert.Equal("x", new ScalarAddition(x, V(0)).BasicSimplify().StringExpression);
            Assert.Equal("x", new ScalarAddition(V(0), x).BasicSimplify().StringExpression);
            Assert.Equal("x", new ScalarSubstraction(x, V(0)).BasicSimplify().StringExpression);
            // 0 is neutral only on the right of a subtraction, so 0-x is kept and not turned into
            // a negation.
            Assert.Equal("(0-x)", new ScalarSubstraction(V(0), x).BasicSimplify().StringExpression);
            Assert.Equal("x", new ScalarMultiplication(x, V(1)).BasicSimplify().StringExpression);
            Assert.Equal("x", new ScalarMultiplication(V(1), x).BasicSimplify().StringExpression);
            // A zero factor on either side turns the product into 0, even with a variable.
            Assert.Equal("0", new ScalarMultiplication(x, V(0)).BasicSimplify().StringExpression);
            Assert.Equal("0", new ScalarMultiplication(V(0), x).BasicSimplify().StringExpression);
            Assert.Equal("x", new ScalarDivision(x, V(1)).BasicSimplify().StringExpression);
            // 1 is neutral only as the divisor, so 1/x stays.
            Assert.Equal("(1/x)", new ScalarDivision(V(1), x).BasicSimplify().StringExpression);
            // The exponent 2-1 simplifies to 1 first, and then x^1 drops to x.
            Assert.Equal("x", new ScalarRaiseToPower(x, new ScalarSubstraction(V(2), V(1))).BasicSimplify().StringExpression);
            // x^0 folds to 1 while x stays symbolic.
            Assert.Equal("1", new ScalarRaiseToPower(x, V(0)).BasicSimplify().StringExpression);
            // The root has no neutral-operand rule, so root(x,2) stays.
            Assert.Equal("root(x,2)", new ScalarRoot(x, V(2)).BasicSimplify().StringExpression);
        }

        [Fact]
        public void DerivativeRules()
        {
            // x is 3 and y is 5 for every derivative below. Example: x^x at 3 is 27, which gives
            // 27*(ln 3+1). The cube root differentiates as x^(1/3), giving (1/3)*x^(-2/3).
            ScalarExpressionVariable x = X(3);
            ScalarExpressionVariable y = new ScalarExpressionVariable("y", V(5));
            // d/dx (x*y) = y, d/dx (x+y) = 1, d/dx (x-y) = 1
            Assert.Equal(5, new ScalarMultiplication(x, y).Differentiate(x).Calculate(), 12);
            Assert.Equal(1, new ScalarAddition(x, y).Differentiate(x).Calculate(), 12);
            // d/dx (y-x) = -1.
            Assert.Equal(-1, new ScalarSubstraction(y, x).Differentiate(x).Calculate(), 12);
            // d/dx (x^2/(x+1)) = (x^2+2x)/(x+1)^2 = 15/16 at 3
            Assert.Equal(15.0 / 16.0, new ScalarDivision(new ScalarRaiseToPower(x, V(2)), new ScalarAddition(x, V(1))).Differentiate(x).Calculate(), 12);
            // d/dx x^x = x^x*(ln x + 1)
            Assert.Equal(27 * (Math.Log(3) + 1), new ScalarRaiseToPower(x, x).Differentiate(x).Calculate(), 12);
            // d/dx cuberoot(x) = 1/(3*x^(2/3))
            Assert.Equal(1 / (3 * Math.Pow(3, 2.0 / 3.0)), new ScalarRoot(x, V(3)).Differentiate(x).Calculate(), 12);
            // d/dx ln(x^2) = 2/x
            Assert.Equal(2.0 / 3.0, new ScalarNaturalLogarithm(new ScalarRaiseToPower(x, V(2))).Differentiate(x).Calculate(), 12);
        }

        [Fact]
        public void TrigonometricFunctionsFoldZeroAndFollowTheChainRule()
        {
            ScalarExpressionVariable x = X(0.5);
            // With x=0.5 the argument 2x is 1, and its derivative is 2.
            IScalarExpression twoX = new ScalarMultiplication(V(2), x);
            Assert.Equal("0", new ScalarTrigSinus(V(0)).BasicSimplify().StringExpression);
            Assert.Equal("1", new ScalarTrigCosinus(V(0)).BasicSimplify().StringExpression);
            Assert.Equal("0", new ScalarHypSinus(V(0)).BasicSimplify().StringExpression);
            Assert.Equal("1", new ScalarHypCosinus(V(0)).BasicSimplify().StringExpression);
            // Only an exact zero folds, so sin(1) stays symbolic.
            Assert.Equal("sin(1)", new ScalarTrigSinus(V(1)).BasicSimplify().StringExpression);
            // The sum folds to 3 first, and then the negation folds to -3.
            Assert.Equal("-3", new ScalarNegative(new ScalarAddition(V(1), V(2))).BasicSimplify().StringExpression);
            // Only one argument is a number, so atan2 stays a node.
            Assert.Equal("atan2(x,1)", new ScalarTrigArcTangens2(x, V(1)).BasicSimplify().StringExpression);

            Assert.Equal(2 * Math.Cos(1), new ScalarTrigSinus(twoX).Differentiate(x).Calculate(), 12);
            // The cosine derivative carries a minus: -(sin(1)*2).
            Assert.Equal(-2 * Math.Sin(1), new ScalarTrigCosinus(twoX).Differentiate(x).Calculate(), 12);
            Assert.Equal(2 * Math.Cosh(1), new ScalarHypSinus(twoX).Differentiate(x).Calculate(), 12);
            Assert.Equal(2 * Math.Sinh(1), new ScalarHypCosinus(twoX).Differentiate(x).Calculate(), 12);
            // -(2x) differentiates to the negated derivative of 2x, which is -2.
            Assert.Equal(-2, new ScalarNegative(twoX).Differentiate(x).Calculate(), 12);
            // d/dx atan2(x, 1) = 1/(1+x^2); d/dx atan2(1, x) = -1/(1+x^2)
            Assert.Equal(1 / 1.25, new ScalarTrigArcTangens2(x, V(1)).Differentiate(x).Calculate(), 12);
            // With x as the second argument, (x*0 - 1*1)/(x^2+1) = -1/1.25.
            Assert.Equal(-1 / 1.25, new ScalarTrigArcTangens2(V(1), x).Differentiate(x).Calculate(), 12);
        }

        [Fact]
        public void EqualityAcceptsSwappedOperandsOnlyWhereTheOperationCommutes()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            ScalarExpressionVariable y = new ScalarExpressionVariable("y", null);
            // Addition and multiplication commute, so swapped operands are equal; the other
            // operators compare in order.
            Assert.True(new ScalarAddition(x, y).IsEqualTo(new ScalarAddition(y, x)));
            Assert.True(new ScalarMultiplication(x, y).IsEqualTo(new ScalarMultiplication(y, x)));
            Assert.False(new ScalarSubstraction(x, y).IsEqualTo(new ScalarSubstraction(y, x)));
            Assert.False(new ScalarDivision(x, y).IsEqualTo(new ScalarDivision(y, x)));
            Assert.False(new ScalarRaiseToPower(x, y).IsEqualTo(new ScalarRaiseToPower(y, x)));
            Assert.False(new ScalarRoot(x, y).IsEqualTo(new ScalarRoot(y, x)));
            Assert.True(new ScalarSubstraction(x, y).IsEqualTo(new ScalarSubstraction(x, y)));
            // The same operands under different operator types are unequal.
            Assert.False(new ScalarAddition(x, y).IsEqualTo(new ScalarMultiplication(x, y)));
            Assert.False(new ScalarHypArcSinus(x).IsEqualTo(new ScalarHypArcTangens(x)));
            // Different variables are unequal, and so are different numbers.
            Assert.False(x.IsEqualTo(y));
            Assert.False(V(1).IsEqualTo(V(2)));
        }
    }
}
