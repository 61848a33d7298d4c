/*
 * Exception whose text reports that a dynamic matrix was not rectangular.
 */
namespace jalritra.Lib.MathLib.Exceptions
{
    public class ExpressionMatrixRankMismatchException : ExpressionException
    {

        public override string ToString()
        {
            return "Rank (Dimension) Mismatch in Matrix. Dynamic Matrices must be rectangular!";
        }
    }
}
