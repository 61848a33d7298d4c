namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	/// <summary>
	/// Base for operators over a vector and two scalars whose result is a vector; values and
	/// simplification both come from the ExpressionVector that a derived class builds.
	/// </summary>
	public abstract class BiScalarVectorToVectorOperator : BiScalarVectorOperator
	{
		// Methods
		protected BiScalarVectorToVectorOperator(IVectorExpression vector, IScalarExpression first, IScalarExpression last) : base(vector, first, last)
		{
		}

		public virtual ValueVector Calculate()
		{
			return this.ExpressionVector.Calculate();
		}

		public virtual IVectorExpression BasicSimplify()
		{
			ScalarVector vector = this.ExpressionVector;
			// Array size is Length - 1 + 1, so a vector of length 3 gives three slots and a length
			// of 0 gives an empty array.
			IScalarExpression[] expressions = new IScalarExpression[(int) (vector.Length - 1) + 1];
			int num = vector.Length - 1;
			checked
			{
				int num2;
				int num3 = num;
				num2 = 0;
				while (num2 <= num3)
				{
					// Each element is simplified on its own; the operator itself is not kept in
					// the result.
					expressions[num2] = vector[num2].BasicSimplify();
					num2++;
				}
				return new ScalarVector(expressions);
			}
		}

		public virtual IMatrixExpression ToMatrix()
		{
			// Wraps the vector as the single entry of a one-entry matrix.
			IVectorExpression[] expressions = new IVectorExpression[0 + 1];
			expressions[0] = this.ExpressionVector;
			return new ScalarMatrix(expressions);
		}

		// Properties
		public abstract ScalarVector ExpressionVector { get; }

		public abstract int Length { get; }
	}
}
