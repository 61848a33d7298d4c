using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// A vector of any length of scalar expressions.
    /// </summary>
    public interface IVectorExpression : IExpression
    {
        int Length
        {
            get;
        }

        IScalarExpression this[int i]
        {
            get;
        }
    }
}
