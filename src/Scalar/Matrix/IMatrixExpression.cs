/*
 * Describes a matrix expression whose elements are scalar expressions addressed by an integer
 * index array, and which evaluates to a ValueMatrix.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Parsing;

namespace jalritra.Lib.MathLib.Scalar.Matrix
{
	[ParsingType(ParsingExpressionType.Matrix, 0)]
	public interface IMatrixExpression : IExpression
	{
		ValueMatrix Calculate();

		IScalarExpression this[int[] indexes]
		{
			get;
			set;
		}

		int[] Lengths
		{
			get;
		}

		IMatrixExpression ExpressionMatrix
		{
			get;
		}
	}
}
