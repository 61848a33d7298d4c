using jalritra.Lib.MathLib.Scalar.Matrix;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	/// <summary>
	/// Base for operators over a matrix and two scalars whose result is a matrix built by
	/// ExpressionMatrix.
	/// </summary>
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
			// Dimensions come from ExpressionMatrix, not from LengthX and LengthY; a 2 by 3 matrix
			// gives a 2 by 3 result.
			IScalarExpression[,] expressions = new IScalarExpression[(int) (matrix.LengthX - 1) + 1, (int) (matrix.LengthY - 1) + 1];
			int num3 = matrix.LengthX - 1;
			checked
			{
				int num;
				int num5 = num3;
				num = 0;
				while (num <= num5)
				{
					int num2;
					int num6 = matrix.LengthY - 1;
					num2 = 0;
					while (num2 <= num6)
					{
						// First index runs over LengthX and second over LengthY, matching the
						// indexer order matrix[x, y].
						expressions[num, num2] = matrix[num, num2].BasicSimplify();
						num2++;
					}
					num++;
				}
				return new ScalarMatrix(expressions);
			}
		}

		/// <summary>
		/// A row fixes y and walks x across LengthX, so its length is LengthX.
		/// </summary>
		public virtual IVectorExpression GetRowVector(int y)
		{
			ScalarMatrix matrix = this.ExpressionMatrix;
			IScalarExpression[] expressions = new IScalarExpression[(int) (this.LengthX - 1) + 1];
			int num3 = this.LengthX - 1;
			checked
			{
				int num;
				int num5 = num3;
				num = 0;
				while (num <= num5)
				{
					expressions[num] = matrix[num, y];
					num++;
				}
				return new ScalarVector(expressions);
			}
		}

		/// <summary>
		/// A column fixes x and walks y across LengthY, so its length is LengthY.
		/// </summary>
		public virtual IVectorExpression GetColumnVector(int x)
		{
			ScalarMatrix matrix = this.ExpressionMatrix;
			IScalarExpression[] expressions = new IScalarExpression[(int) (this.LengthY - 1) + 1];
			int num3 = this.LengthY - 1;
			checked
			{
				int num;
				int num5 = num3;
				num = 0;
				while (num <= num5)
				{
					expressions[num] = matrix[x, num];
					num++;
				}
				return new ScalarVector(expressions);
			}
		}

		// Properties
		public abstract int LengthX { get; }

		public abstract int LengthY { get; }

		public abstract ScalarMatrix ExpressionMatrix { get; }
	}

}
