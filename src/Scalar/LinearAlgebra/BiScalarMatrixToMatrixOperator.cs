/*
 * Adds matrix-valued behaviour to the one-matrix, two-scalar operator base. Subclasses supply the
 * result as an explicit ScalarMatrix of scalar expressions along with its dimensions. Evaluation,
 * simplification and row or column extraction all work on that matrix.
 */
using jalritra.Lib.MathLib.Scalar.Matrix;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	public abstract class BiScalarMatrixToMatrixOperator : BiScalarMatrixOperator
	{
		// Methods
		protected BiScalarMatrixToMatrixOperator(IMatrixExpression matrix, IScalarExpression first, IScalarExpression last) : base(matrix, first, last)
		{
		}

		public virtual ValueMatrix Calculate()
		{
			return this.ExpressionMatrix.Calculate();
		}

		public IMatrixExpression BasicSimplify()
		{
			ScalarMatrix matrix = this.ExpressionMatrix;
			// The result keeps the source dimensions: a 2 by 3 matrix gives six element
			// simplifications and a new matrix, and this node is left unchanged.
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
			// Rows run along x, so for a LengthX of 3 and y of 1 the vector holds elements [0,1],
			// [1,1] and [2,1].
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
