/*
 * Exercises the vector, point and matrix expression types by building small expression trees and
 * checking three things about them: the numeric result of Calculate, the text of StringExpression,
 * and the tree left after BasicSimplify or ConvertChilds. Most tests build their operands with
 * Vec, and one uses the shared axis constants instead. Later tests cover structural equality,
 * in-place simplification of nested coordinates, and variable collection into a VariableManager.
 * Each test builds its own trees, so no state is shared between them.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Geometry;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.Matrix;
using jalritra.Lib.MathLib.Scalar.Vector;
using Xunit;

namespace jalritra.Lib.MathLib.Tests
{
    public class VectorTests
    {
        /// <summary>
        /// Wraps each double in a ScalarExpressionValue so the vector is a tree of constant leaves,
        /// which is why it prints as "[1,2,3]".
        /// </summary>
        private static Vector3D Vec(double x, double y, double z)
        {
            return new Vector3D(new ScalarExpressionValue(x), new ScalarExpressionValue(y), new ScalarExpressionValue(z));
        }

        /// <summary>
        /// Compares each component to 12 decimal places rather than exactly, so floating-point
        /// rounding in a computed result does not fail a test.
        /// </summary>
        private static void AssertTriple(double x, double y, double z, ValueTriple t)
        {
            Assert.Equal(x, t.X, 12);
            Assert.Equal(y, t.Y, 12);
            Assert.Equal(z, t.Z, 12);
        }

        [Fact]
        public void AdditionAndSubtraction()
        {
            VectorAddition sum = new VectorAddition(Vec(1, 2, 3), Vec(4, 5, 6));
            AssertTriple(5, 7, 9, sum.Calculate());
            Assert.Equal("([1,2,3]+[4,5,6])", sum.StringExpression);
            // Adding two literal vectors folds into a single Vector3D, while StringExpression of
            // the unsimplified sum keeps both operands in parentheses.
            Assert.IsType<Vector3D>(sum.BasicSimplify());
            Assert.Equal("[5,7,9]", sum.BasicSimplify().StringExpression);

            VectorSubstraction diff = new VectorSubstraction(Vec(4, 5, 6), Vec(1, 2, 3));
            AssertTriple(3, 3, 3, diff.Calculate());
            Assert.Equal("([4,5,6]-[1,2,3])", diff.StringExpression);
            Assert.Equal("[3,3,3]", diff.BasicSimplify().StringExpression);
        }

        [Fact]
        public void CrossAndDotProduct()
        {
            VectorCrossMultiplication cross = new VectorCrossMultiplication(Vector3D.XAxisVector, Vector3D.YAxisVector);
            AssertTriple(0, 0, 1, cross.Calculate());
            Assert.Equal("[0,0,1]", cross.BasicSimplify().StringExpression);
            // Traced: (2*6-3*5, 3*4-1*6, 1*5-2*4) = (-3, 6, -3).
            AssertTriple(-3, 6, -3, new VectorCrossMultiplication(Vec(1, 2, 3), Vec(4, 5, 6)).BasicSimplify().Calculate());

            VectorDotMultiplication dot = new VectorDotMultiplication(Vec(1, 2, 3), Vec(4, 5, 6));
            // 1*4 + 2*5 + 3*6 = 32, and because the result is a scalar, BasicSimplify prints a
            // bare number.
            Assert.Equal(32, dot.Calculate());
            Assert.Equal("([1,2,3]*[4,5,6])", dot.StringExpression);
            Assert.Equal("32", dot.BasicSimplify().StringExpression);
        }

        [Fact]
        public void StretchAndAbsolute()
        {
            VectorScalarStretch stretch = new VectorScalarStretch(Vec(1, 2, 3), ScalarExpressionValue.Two);
            AssertTriple(2, 4, 6, stretch.Calculate());
            Assert.Equal("(2*[1,2,3])", stretch.StringExpression);
            Assert.Equal("[2,4,6]", stretch.BasicSimplify().StringExpression);

            VectorAbsolute abs = new VectorAbsolute(Vec(3, 4, 0));
            // sqrt(3*3 + 4*4 + 0*0) = sqrt(25) = 5.
            Assert.Equal(5, abs.Calculate(), 12);
            Assert.Equal("|[3,4,0]|", abs.StringExpression);
            // Unlike the other operations, the absolute value stays symbolic after BasicSimplify
            // even with literal coordinates.
            Assert.Equal("|[3,4,0]|", abs.BasicSimplify().StringExpression);
            // Differentiating a vector absolute with respect to a variable is expected to throw
            // rather than return an expression.
            Assert.Throws<jalritra.Lib.MathLib.Exceptions.ExpressionException>(delegate { abs.Differentiate(new ScalarExpressionVariable("x", null)); });
        }

        [Fact]
        public void PointVectorAndDistance()
        {
            Point3D a = new Point3D(Vec(1, 1, 1));
            Point3D b = new Point3D(Vec(4, 5, 1));
            // The vector from a to b is b minus a, (4-1, 5-1, 1-1) = (3, 4, 0); its length 5 is
            // the distance, checked in both directions.
            AssertTriple(3, 4, 0, a.GetVectorToPoint(b).Calculate());
            Assert.Equal(5, a.GetDistanceOf(b).Calculate(), 12);
            Assert.Equal(5, b.GetDistanceOf(a).Calculate(), 12);
        }

        [Fact]
        public void TopMatrixCalculatesIntoValueMatrix()
        {
            // The middle element is an unevaluated sum, so StringExpression keeps "(1+1)" while
            // Calculate evaluates it to 2.
            ScalarTopMatrix m = new ScalarTopMatrix(new IScalarExpression[] { new ScalarExpressionValue(1), new ScalarAddition(ScalarExpressionValue.One, ScalarExpressionValue.One), new ScalarExpressionValue(3) });
            Assert.Equal("[1,(1+1),3]", m.StringExpression);
            Assert.Equal("[1,2,3]", m.Calculate().ToString());

            // The array {2, 2} gives the dimensions, and elements are indexed as [row, column] and
            // printed row by row as nested brackets.
            ValueMatrix two = new ValueMatrix(new int[] { 2, 2 });
            two[new int[] { 0, 0 }] = 1;
            two[new int[] { 0, 1 }] = 2;
            two[new int[] { 1, 0 }] = 3;
            two[new int[] { 1, 1 }] = 4;
            Assert.Equal("[[1,2],[3,4]]", two.ToString());
        }

        [Fact]
        public void EqualityNeedsOperandsInOrder()
        {
            Assert.True(new VectorSubstraction(Vec(1, 2, 3), Vec(4, 5, 6)).IsEqualTo(new VectorSubstraction(Vec(1, 2, 3), Vec(4, 5, 6))));
            // Swapping the operands makes two subtractions unequal, and the next check shows a
            // different operation is unequal even with the same operands.
            Assert.False(new VectorSubstraction(Vec(1, 2, 3), Vec(4, 5, 6)).IsEqualTo(new VectorSubstraction(Vec(4, 5, 6), Vec(1, 2, 3))));
            Assert.False(new VectorAddition(Vec(1, 2, 3), Vec(4, 5, 6)).IsEqualTo(new VectorSubstraction(Vec(1, 2, 3), Vec(4, 5, 6))));
            Assert.False(new VectorScalarStretch(Vec(1, 2, 3), ScalarExpressionValue.Two).IsEqualTo(new VectorScalarStretch(Vec(1, 2, 3), ScalarExpressionValue.One)));
            Assert.False(new VectorAbsolute(Vec(1, 2, 3)).IsEqualTo(new VectorAbsolute(Vec(1, 2, 4))));
            Assert.True(new Point3D(Vec(1, 2, 3)).IsEqualTo(new Point3D(Vec(1, 2, 3))));
            // Top matrices with different element counts compare unequal.
            Assert.False(new ScalarTopMatrix(new IScalarExpression[] { ScalarExpressionValue.One }).IsEqualTo(new ScalarTopMatrix(new IScalarExpression[] { ScalarExpressionValue.One, ScalarExpressionValue.One })));
        }

        [Fact]
        public void ConvertChildsSimplifiesCoordinates()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            Vector3D v = new Vector3D(new ScalarAddition(x, x), x, x);
            // ConvertChilds called on the wrapper rewrites the vector v in place, so the test
            // reads v and sees x+x turned into (2*x).
            new VectorAbsolute(v).ConvertChilds("Simplification");
            Assert.Equal("[(2*x),x,x]", v.StringExpression);

            VectorScalarStretch stretch = new VectorScalarStretch(new Vector3D(x, x, new ScalarAddition(x, x)), new ScalarDivision(x, x));
            new Point3D(stretch).ConvertChilds("Simplification");
            // The factor x/x becomes 1, but the stretch itself stays unfolded as (1*[...]) because
            // only its children are converted.
            Assert.Equal("(1*[x,x,(2*x)])", stretch.StringExpression);

            ScalarTopMatrix m = new ScalarTopMatrix(new IScalarExpression[] { new ScalarAddition(x, x) });
            m.ConvertChilds("Simplification");
            Assert.Equal("[(2*x)]", m.StringExpression);
        }

        [Fact]
        public void CollectVariablesFindsCoordinateVariables()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            ScalarExpressionVariable y = new ScalarExpressionVariable("y", null);
            ScalarExpressionVariable s = new ScalarExpressionVariable("s", null);
            VariableManager vars = new VariableManager();
            // Variables buried in a cross product inside a stretch inside a point are still
            // reached, and GetCreateVariable returning the same instances shows the original
            // objects were registered.
            new Point3D(new VectorScalarStretch(new VectorCrossMultiplication(new Vector3D(x, ScalarExpressionValue.One, ScalarExpressionValue.One), Vec(1, 2, 3)), s)).CollectVariables(vars, false);
            new ScalarTopMatrix(new IScalarExpression[] { y }).CollectVariables(vars, false);
            Assert.Same(x, vars.GetCreateVariable("x"));
            Assert.Same(y, vars.GetCreateVariable("y"));
            Assert.Same(s, vars.GetCreateVariable("s"));
        }
    }
}
