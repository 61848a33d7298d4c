using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar.Matrix;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// A two-dimensional matrix of scalar expressions, indexed [x, y] with x as the column and y
    /// as the row.
    /// </summary>
    public interface IMatrixExpression : IExpression
    {
        IScalarExpression this[int x, int y]
        {
            get;
        }

        int LengthX
        {
            get;
        }

        int LengthY
        {
            get;
        }

        /// <summary>
        /// The values with the rows first, so that ToString lists the rows.
        /// </summary>
        ValueMatrix Calculate();

        /// <summary>
        /// Returns a new matrix of simplified elements.
        /// </summary>
        IMatrixExpression BasicSimplify();
    }
}
