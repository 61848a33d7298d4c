/*
 * Vector-valued layer over the operator taking a complex vector, a scalar and a complex operand.
 * Subclasses expose the result as a ScalarVector, and evaluation, element-wise simplification and
 * conversion to a matrix all start from it.
 */
using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Complex;
using jalritra.Lib.MathLib.Complex.LinearAlgebra;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	public abstract class ScalarComplexComplexVectorToVectorOperator : ScalarComplexComplexVectorOperator
	{
		// Methods
		protected ScalarComplexComplexVectorToVectorOperator(IComplexVectorExpression vector, IScalarExpression scalar, IComplexExpression complex) : base(vector, scalar, complex)
		{
		}

		public virtual ValueVector Calculate()
		{
			// Evaluation is delegated entirely to the result vector, not to the operands.
			return this.ExpressionVector.Calculate();
		}

		public virtual IVectorExpression BasicSimplify()
		{
			ScalarVector vector = this.ExpressionVector;
			// A length of 4 gives indices 0 to 3.
			IScalarExpression[] expressions = new IScalarExpression[vector.Length];
			for (int i = 0; i < vector.Length; i++)
			{
				expressions[i] = vector[i].BasicSimplify();
			}
			return new ScalarVector(expressions);
		}

		public virtual IMatrixExpression ToMatrix()
		{
			// The matrix is built from a one-element vector array, so it holds exactly this result
			// vector.
			IVectorExpression[] expressions = new IVectorExpression[1];
			expressions[0] = this.ExpressionVector;
			return new ScalarMatrix(expressions);
		}

		// Properties
		public abstract ScalarVector ExpressionVector { get; }

		public abstract int Length { get; }
	}

}
