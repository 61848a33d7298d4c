using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Complex;
using jalritra.Lib.MathLib.Complex.LinearAlgebra;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{

	/// <summary>
	/// Base for operators over a complex matrix, a scalar and a complex operand whose result is a
	/// real matrix from ExpressionMatrix.
	/// </summary>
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
			// Sizes come from the built matrix; for 3 by 2 the loops run x from 0 to 2 and y from
			// 0 to 1.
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
						expressions[num, num2] = matrix[num, num2].BasicSimplify();
						num2++;
					}
					num++;
				}
				return new ScalarMatrix(expressions);
			}
		}

		/// <summary>
		/// Row y holds LengthX entries taken as matrix[x, y] for each x.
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
		/// Column x holds LengthY entries taken as matrix[x, y] for each y.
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
