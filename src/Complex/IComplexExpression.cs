using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib.Complex
{
    /// <summary>
    /// A complex expression, given by the scalar expressions of its real and imaginary parts.
    /// </summary>
    public interface IComplexExpression : IExpression
    {
        IScalarExpression Real
        {
            get;
        }

        IScalarExpression Imag
        {
            get;
        }

        ValueComplex Calculate();

        /// <summary>
        /// Returns a new expression for the simplified value.
        /// </summary>
        IComplexExpression BasicSimplify();
    }
}
