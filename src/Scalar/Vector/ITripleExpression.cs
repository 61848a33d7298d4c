/*
 * Describes a three-component vector expression: each component is exposed as a scalar expression,
 * Calculate evaluates the whole to a ValueTriple, and BasicSimplify returns a simplified vector
 * expression.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Parsing;

namespace jalritra.Lib.MathLib.Scalar.Vector
{
	[ParsingType(ParsingExpressionType.Vector, 3)]
	public interface ITripleExpression : IExpression
	{
		ValueTriple Calculate();

		IScalarExpression ExpressionX
		{
			get;
		}
		IScalarExpression ExpressionY
		{
			get;
		}
		IScalarExpression ExpressionZ
		{
			get;
		}
		ITripleExpression ExpressionVector
		{
			get;
		}
		ITripleExpression BasicSimplify();
	}
}
