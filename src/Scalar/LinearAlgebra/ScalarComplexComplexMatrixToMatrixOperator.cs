/*
 * Matrix-valued layer over the operator that takes a complex matrix, a scalar and a complex
 * operand. Subclasses give the result as a ScalarMatrix plus its dimensions. Evaluation,
 * simplification and row or column extraction are all read from that matrix rather than from the
 * operands.
 */
using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Complex;
using jalritra.Lib.MathLib.Complex.LinearAlgebra;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{

	public abstract class ScalarComplexComplexMatrixToMatrixOperator : ScalarComplexComplexMatrixOperator
	{
		// Methods
		protected ScalarComplexComplexMatrixToMatrixOperator(IComplexMatrixExpression matrix, IScalarExpression scalar, IComplexExpression complex) : base(matrix, scalar, complex)
		{
		}

		public virtual ValueMatrix Calculate()
		{
			return this.ExpressionMatrix.Calculate();
		}

		public IMatrixExpression BasicSimplify()
		{
			ScalarMatrix matrix = this.ExpressionMatrix;
			// Each element is simplified on its own into a new matrix of the same size, so a 3 by
			// 3 result gives nine calls.
			IScalarExpression[,] expressions = new IScalarExpression[matrix.LengthX, matrix.LengthY];
			for (int x = 0; x < matrix.LengthX; x++)
			{
				for (int y = 0; y < matrix.LengthY; y++)
				{
					expressions[x, y] = matrix[x, y].BasicSimplify();
				}
			}
			return new ScalarMatrix(expressions);
		}

		public virtual IVectorExpression GetRowVector(int y)
		{
			ScalarMatrix matrix = this.ExpressionMatrix;
			IScalarExpression[] expressions = new IScalarExpression[this.LengthX];
			for (int x = 0; x < this.LengthX; x++)
			{
				expressions[x] = matrix[x, y];
			}
			return new ScalarVector(expressions);
		}

		public virtual IVectorExpression GetColumnVector(int x)
		{
			ScalarMatrix matrix = this.ExpressionMatrix;
			// A column fixes x and walks y from 0 to LengthY minus 1.
			IScalarExpression[] expressions = new IScalarExpression[this.LengthY];
			for (int y = 0; y < this.LengthY; y++)
			{
				expressions[y] = matrix[x, y];
			}
			return new ScalarVector(expressions);
		}

		// Properties
		public abstract int LengthX { get; }

		public abstract int LengthY { get; }

		public abstract ScalarMatrix ExpressionMatrix { get; }
	}

}
