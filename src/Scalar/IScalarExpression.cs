using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar
{
    public interface IScalarExpression : IExpression
    {
        double Calculate();

        /// <summary>
        /// Returns a new expression for the simplified value; this one is left as it is.
        /// </summary>
        IScalarExpression BasicSimplify();

        /// <summary>
        /// Returns the derivative by var as a new expression.
        /// </summary>
        IScalarExpression Differentiate(ScalarExpressionVariable var);
    }
}
