/*
 * Tests matrix and vector operators: transposition, Gaussian elimination, the vector norm and
 * matrices built from triples. It also tests the shared behaviour of the abstract operator bases
 * through small operators declared here. Matrices index as [x, y], where x is the column and y the
 * row, and print row by row. So 3 columns by 2 rows prints as [[1,2,3],[4,5,6]].
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.LinearAlgebra;
using jalritra.Lib.MathLib.Scalar.Vector;
using Xunit;

namespace jalritra.Lib.MathLib.Tests
{
    public class LinearAlgebraTests
    {
        // caller-side operators over the abstract bases
        private class ElementSum : BiMatrixToMatrixOperator, IExpression
        {
            public string StringExpression { get { return "sum"; } }
            public ElementSum(IMatrixExpression first, IMatrixExpression last) : base(first, last) { }
            /// <summary>
            /// The sum takes its shape from the first operand. The last operand must be at least as
            /// large, since its elements are read over the first's range.
            /// </summary>
            public override int LengthX { get { return first.LengthX; } }
            public override int LengthY { get { return first.LengthY; } }
            public override ScalarMatrix ExpressionMatrix
            {
                get
                {
                    // Each element becomes an unsimplified ScalarAddition of the matching
                    // elements, so folding is left to BasicSimplify.
                    IScalarExpression[,] e = new IScalarExpression[LengthX, LengthY];
                    for (int x = 0; x < LengthX; x++)
                        for (int y = 0; y < LengthY; y++)
                            e[x, y] = new ScalarAddition(first[x, y], last[x, y]);
                    return new ScalarMatrix(e);
                }
            }
        }

        private class VectorPair : BiVectorOperator, IExpression
        {
            public string StringExpression { get { return "pair"; } }
            public VectorPair(IVectorExpression first, IVectorExpression last) : base(first, last) { }
        }

        /// <summary>
        /// Holds two matrices and a scalar; equality, constancy and variable collection all come
        /// from the base.
        /// </summary>
        private class ScaledPair : ScalarBiMatrixOperator, IExpression
        {
            public string StringExpression { get { return "scaled"; } }
            public ScaledPair(IMatrixExpression first, IMatrixExpression last, IScalarExpression scalar) : base(first, last, scalar) { }
        }

        private static ScalarMatrix Rows(params double[][] rows)
        {
            // The array is sized [columns, rows] and filled as e[x, y] = rows[y][x]. Every row
            // must be as long as the first.
            IScalarExpression[,] e = new IScalarExpression[rows[0].Length, rows.Length];
            for (int y = 0; y < rows.Length; y++)
                for (int x = 0; x < rows[y].Length; x++)
                    e[x, y] = new ScalarExpressionValue(rows[y][x]);
            return new ScalarMatrix(e);
        }

        private static ScalarVector Vec(params IScalarExpression[] e)
        {
            return new ScalarVector(e);
        }

        [Fact]
        public void TransposeSwapsRowsAndColumns()
        {
            MatrixTranspone t = new MatrixTranspone(Rows(new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 }));
            // Transposing 2 rows by 3 columns gives 2 columns by 3 rows.
            Assert.Equal(2, t.LengthX);
            Assert.Equal(3, t.LengthY);
            // t[0,2] is column 0, row 2 of the transpose, which is row 0, column 2 of the
            // original: 3.
            Assert.Equal(3, t[0, 2].Calculate());
            Assert.Equal("[[1,4],[2,5],[3,6]]", t.Calculate().ToString());
            Assert.Equal("trans([[1,2,3],[4,5,6]])", t.StringExpression);
        }

        [Fact]
        public void GaussEliminationGivesUpperTriangle()
        {
            MatrixGaussElimination g = new MatrixGaussElimination(Rows(new double[] { 2, 1, 1 }, new double[] { 4, 3, 3 }, new double[] { 8, 7, 9 }));
            // Elimination trace: row 2 minus 2 times row 1 gives [0,1,1]. Row 3 minus 4 times row
            // 1 gives [0,3,5], and then minus 3 times [0,1,1] gives [0,0,2].
            Assert.Equal("[[2,1,1],[0,1,1],[0,0,2]]", g.Calculate().ToString());
            Assert.Equal("MatrixGauss([[2,1,1],[4,3,3],[8,7,9]])", g.StringExpression);
        }

        [Fact]
        public void OperatorsNest()
        {
            IMatrixExpression g = new MatrixGaussElimination(Rows(new double[] { 2, 1, 1 }, new double[] { 4, 3, 3 }, new double[] { 8, 7, 9 }));
            // The transpose takes the elimination as its operand, so the result is the triangle
            // above read column by column.
            Assert.Equal("[[2,0,0],[1,1,0],[1,1,2]]", new MatrixTranspone(g).Calculate().ToString());
        }

        [Fact]
        public void VectorNormIsTheEuclideanLength()
        {
            VectorNorm n = new VectorNorm(Vec(new ScalarExpressionValue(3), new ScalarExpressionValue(4)));
            Assert.Equal(5, n.Calculate(), 12);
            Assert.Equal("VectorNorm([3,4])", n.StringExpression);
            // sqrt(3^2+4^2)=5, and since all elements are numbers BasicSimplify folds the norm to
            // that single value.
            Assert.Equal("5", n.BasicSimplify().StringExpression);
        }

        [Fact]
        public void MatrixByTripleTakesEachTripleAsARow()
        {
            ScalarMatrixByTriple m = new ScalarMatrixByTriple(new ITripleExpression[] {
                new Vector3D(new ScalarExpressionValue(1), new ScalarExpressionValue(2), new ScalarExpressionValue(3)),
                new Vector3D(new ScalarExpressionValue(4), new ScalarExpressionValue(5), new ScalarExpressionValue(6)) });
            // Two triples of three give 3 columns and 2 rows; m[2,1] is column 2 of the second
            // row, which is 6.
            Assert.Equal(3, m.LengthX);
            Assert.Equal(2, m.LengthY);
            Assert.Equal(6, m[2, 1].Calculate());
            Assert.Equal("[[1,2,3],[4,5,6]]", m.Calculate().ToString());
        }

        [Fact]
        public void MatrixToMatrixBasesReadRowsColumnsAndSimplify()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            ScalarMatrix a = Rows(new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 });
            // This literal has dimensions [1,2]: one column holding x above 0.
            IScalarExpression[,] withX = new IScalarExpression[,] { { x, new ScalarExpressionValue(0) } };
            ElementSum sum = new ElementSum(a, Rows(new double[] { 10, 20, 30 }, new double[] { 40, 50, 60 }));

            Assert.Equal("[11,22,33]", ((ScalarVector)sum.GetRowVector(0)).Calculate().ToString());
            Assert.Equal("[33,66]", ((ScalarVector)sum.GetColumnVector(2)).Calculate().ToString());
            Assert.Equal("[[11,22,33],[44,55,66]]", sum.Calculate().ToString());
            IMatrixExpression simple = sum.BasicSimplify();
            // Folding every element sum leaves a plain ScalarMatrix of numbers.
            Assert.IsType<ScalarMatrix>(simple);
            Assert.Equal("[[11,22,33],[44,55,66]]", simple.StringExpression);
            // Only the numeric row folds: row 0 keeps x+1, and row 1 becomes 0+2=2.
            Assert.Equal("[[(x+1)],[2]]", new ElementSum(new ScalarMatrix(withX), Rows(new double[] { 1 }, new double[] { 2 })).BasicSimplify().StringExpression);

            MatrixTranspone t = new MatrixTranspone(a);
            // Row 0 of the transpose is column 0 of a, and column 1 of the transpose is row 1 of
            // a.
            Assert.Equal("[1,4]", t.GetRowVector(0).StringExpression);
            Assert.Equal("[4,5,6]", t.GetColumnVector(1).StringExpression);
        }

        [Fact]
        public void EqualityComparesOperandsInOrder()
        {
            ScalarMatrix a = Rows(new double[] { 1, 2 });
            ScalarMatrix b = Rows(new double[] { 3, 4 });
            ScalarVector u = Vec(ScalarExpressionValue.One);
            ScalarVector v = Vec(ScalarExpressionValue.Two);
            // the bases cannot know that an operator commutes, so swapped operands are unequal
            Assert.True(new ElementSum(a, b).IsEqualTo(new ElementSum(a, b)));
            Assert.False(new ElementSum(a, b).IsEqualTo(new ElementSum(b, a)));
            // The same first operand with a different last operand is unequal too.
            Assert.False(new ElementSum(a, b).IsEqualTo(new ElementSum(a, a)));
            Assert.True(new VectorPair(u, v).IsEqualTo(new VectorPair(u, v)));
            Assert.False(new VectorPair(u, v).IsEqualTo(new VectorPair(v, u)));
            Assert.False(new VectorPair(u, v).IsEqualTo(new VectorPair(u, u)));
            Assert.True(new ScaledPair(a, b, ScalarExpressionValue.One).IsEqualTo(new ScaledPair(a, b, ScalarExpressionValue.One)));
            Assert.False(new ScaledPair(a, b, ScalarExpressionValue.One).IsEqualTo(new ScaledPair(b, a, ScalarExpressionValue.One)));
            Assert.False(new MatrixTranspone(a).IsEqualTo(new MatrixGaussElimination(a)));
            Assert.False(a.IsEqualTo(b));
            // The same values in a different shape, 1 row of 2 versus 2 rows of 1, are unequal.
            Assert.False(a.IsEqualTo(Rows(new double[] { 1 }, new double[] { 2 })));
        }

        [Fact]
        public void ConstancyVariablesAndConversionFollowTheElements()
        {
            ScalarExpressionVariable x = new ScalarExpressionVariable("x", null);
            ScalarExpressionVariable s = new ScalarExpressionVariable("s", null);
            ScalarMatrix a = Rows(new double[] { 1, 2 });
            // This literal has dimensions [2,1]: two columns in one row, x+x and 1, which is the
            // same shape as a.
            ScalarMatrix withX = new ScalarMatrix(new IScalarExpression[,] { { new ScalarAddition(x, x) }, { ScalarExpressionValue.One } });

            Assert.True(new ElementSum(a, a).IsConstant);
            Assert.False(new ElementSum(a, withX).IsConstant);
            // Both matrices are constant, but the variable scalar makes the whole operator
            // non-constant.
            Assert.False(new ScaledPair(a, a, s).IsConstant);
            Assert.False(new VectorNorm(Vec(x)).IsConstant);

            VariableManager vars = new VariableManager();
            // Collection reaches x inside a matrix element and s as the scalar operand.
            new ScaledPair(a, withX, s).CollectVariables(vars, false);
            Assert.Same(x, vars.GetCreateVariable("x"));
            Assert.Same(s, vars.GetCreateVariable("s"));

            // Conversion goes through the transpose into its operand and rewrites withX's elements
            // in place, so withX itself now prints 2*x.
            new MatrixTranspone(withX).ConvertChilds("Simplification");
            Assert.Equal("[[(2*x),1]]", withX.StringExpression);
            ScalarVector vector = Vec(new ScalarAddition(x, x));
            // The norm converts its vector's elements in place in the same way.
            new VectorNorm(vector).ConvertChilds("Simplification");
            Assert.Equal("[(2*x)]", vector.StringExpression);
        }
    }
}
