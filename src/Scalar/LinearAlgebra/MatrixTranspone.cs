using jalritra.Lib.MathLib.Parsing;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// Represents an transpone operator between a Matrix and a Matrix
    /// </summary>
    [ParsingObject(ParsingObjectType.Function, 192.1, Character = "trans")]
    public class MatrixTranspone : SingleMatrixToMatrixOperator, IMatrixExpression
    {
        /// <summary>
        /// Initializes a new MatrixTranspone operator
        /// </summary>
        /// <param name="sub">The Matrix to transpone</param>
        public MatrixTranspone(IMatrixExpression sub)
            : base(sub)
        {

        }

        #region IMatrixExpression Members

        /// <summary>
        /// Element (x, y) of the result is element (y, x) of the operand, built lazily on each
        /// access rather than copied.
        /// </summary>
        public override IScalarExpression this[int x, int y]
        {
            get
            {
                // Indices are only swapped, so bounds checking rests with the operand; valid x
                // ranges over this.LengthX, which is sub.LengthY.
                return sub[y, x];
            }
        }

        /// <summary>
        /// Returns the LengthX of this Expression. Normaly Calculated by input this.LengthX = this.subexpression.LengthY
        /// </summary>
        public override int LengthX
        {
            // A 2-by-3 operand yields a 3-by-2 transpose, so the two lengths must stay crossed
            // with the indexer.
            get { return sub.LengthY; }
        }

        /// <summary>
        /// Returns the LengthY of this Expression. Normaly Calculated by input this.LengthY = this.subexpression.LengthX
        /// </summary>
        public override int LengthY
        {
            get { return sub.LengthX; }
        }

        #endregion

        #region IExpression Members

        /// <summary>
        /// A string representation of expression. This value can be parsed by
        /// among of jalritra.MathLib.jalritra.MathLib.Parsing.ScriptInterpreter
        /// </summary>
        public string StringExpression
        {
            // The "trans" name must match the ParsingObject Character so the string parses back to
            // this operator.
            get { return "trans(" + this.sub.StringExpression + ")"; }
        }

        #endregion
    }
}
