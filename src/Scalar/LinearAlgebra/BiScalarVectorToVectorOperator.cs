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
			// The array has Length slots, so a vector of length 3 gives three slots and a length of
			// 0 gives an empty array.
			IScalarExpression[] expressions = new IScalarExpression[vector.Length];
			for (int i = 0; i < vector.Length; i++)
			{
				// Each element is simplified on its own; the operator itself is not kept in
				// the result.
				expressions[i] = vector[i].BasicSimplify();
			}
			return new ScalarVector(expressions);
		}

		public virtual IMatrixExpression ToMatrix()
		{
			// Wraps the vector as the single entry of a one-entry matrix.
			IVectorExpression[] expressions = new IVectorExpression[1];
			expressions[0] = this.ExpressionVector;
			return new ScalarMatrix(expressions);
		}

		// Properties
		public abstract ScalarVector ExpressionVector { get; }

		public abstract int Length { get; }
	}
}
