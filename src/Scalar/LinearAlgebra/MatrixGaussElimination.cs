/*
 * Builds, element by element, a symbolic expression for a matrix after Gaussian elimination. The
 * indexer returns zero above the diagonal, and otherwise asks EliminateLevel for the entry after y
 * elimination steps. EliminateLevel recursively combines sub entries into scalar subtraction,
 * multiplication and division nodes. Nothing is computed until the returned scalar expression is
 * evaluated, and both dimensions come straight from sub.
 */
using jalritra.Lib.MathLib.Parsing;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// Represents the gaussian elimminatin operation on a Matrix
    /// </summary>
    [ParsingObject(ParsingObjectType.Function, 192.1, Character = "MatrixGauss")]
    public class MatrixGaussElimination : SingleMatrixToMatrixOperator, IMatrixExpression
    {
        /// <summary>
        /// Initializes a new Gaussian Elimination Matrix operator
        /// </summary>
        /// <param name="sub">The Matrix</param>
        public MatrixGaussElimination(IMatrixExpression sub)
            : base(sub)
        {

        }

        #region IMatrixExpression Members

        public override IScalarExpression this[int x, int y]
        {
            get
            {
                if (y > x)
                {
                    return ScalarExpressionValue.Zero;
                }
                // The level equals the column index. For a 2x2 sub, this[1,1] becomes sub[1,1] -
                // sub[1,0]*sub[0,1]/sub[0,0], while this[1,0] stays sub[1,0].
                return EliminateLevel(y, x, y);
            }
        }

        /// <summary>
        /// Each step above level zero makes four calls one level down, so the expression tree grows
        /// quickly with the column index.
        /// </summary>
        private IScalarExpression EliminateLevel(int level, int x, int y)
        {
            if (level == 0 || y == 0)
            {
                return sub[x, y];
            }
            else
            {
                return new ScalarSubstraction(
                    EliminateLevel(level - 1, x, y),
                    new ScalarDivision(
                        new ScalarMultiplication(
                            EliminateLevel(level - 1, x, level - 1),
                            EliminateLevel(level - 1, level - 1, y)),
                        EliminateLevel(level - 1, level - 1, level - 1)));
            }
        }

        public override int LengthX
        {
            get { return sub.LengthX; }
        }

        public override int LengthY
        {
            get { return sub.LengthY; }
        }

        #endregion

        #region IExpression Members

        /// <summary>
        /// A string representation of expression. This value can be parsed by
        /// among of jalritra.MathLib.jalritra.MathLib.Parsing.ScriptInterpreter
        /// </summary>
        public string StringExpression
        {
            get { return "MatrixGauss(" + this.sub.StringExpression + ")"; }
        }

        #endregion
    }
}
