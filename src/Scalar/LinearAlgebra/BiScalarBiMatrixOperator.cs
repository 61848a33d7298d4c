/*
 * Base for expression nodes holding two matrix operands and two scalar operands. The four children
 * are kept in protected fields and exposed through read-write properties. Conversion, variable
 * collection, constancy and equality each visit them in the order first matrix, last matrix, first
 * scalar, last scalar. Equality requires the identical runtime type and each operand to match its
 * counterpart in the same slot.
 */
using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    public abstract class BiScalarBiMatrixOperator
	{
		// Fields
		protected IMatrixExpression firstmatrix;
		protected IMatrixExpression lastmatrix;
		protected IScalarExpression firstscalar;
		protected IScalarExpression lastscalar;
		private int priority;

		// Methods
		protected BiScalarBiMatrixOperator(IMatrixExpression firstmatrix, IMatrixExpression lastmatrix, IScalarExpression firstscalar, IScalarExpression lastscalar)
		{
			this.firstmatrix = firstmatrix;
			this.lastmatrix = lastmatrix;
			this.firstscalar = firstscalar;
			this.lastscalar = lastscalar;
		}

		public void ConvertChilds(string conversionType)
		{
			// Each field is passed by ref so the conversion map can put a replacement expression
			// in its place; matrices go through the matrix map and scalars through the scalar map.
			MatrixConversionMap.Convert(ref this.firstmatrix, conversionType);
			MatrixConversionMap.Convert(ref this.lastmatrix, conversionType);
			ScalarConversionMap.Convert(ref this.firstscalar, conversionType);
			ScalarConversionMap.Convert(ref this.lastscalar, conversionType);
		}

		public virtual bool IsEqualTo(IExpression exp)
		{
			if (exp.GetType() == this.GetType())
			{
				BiScalarBiMatrixOperator other = exp as BiScalarBiMatrixOperator;
				// Slots are compared pairwise, so two nodes whose scalars are swapped are not
				// equal, and the chain stops at the first mismatch.
				if (other.firstmatrix.IsEqualTo(this.firstmatrix) && other.lastmatrix.IsEqualTo(this.lastmatrix) && other.firstscalar.IsEqualTo(this.firstscalar) && other.lastscalar.IsEqualTo(this.lastscalar))
				{
					return true;
				}
			}
			return false;
		}

		public void CollectVariables(VariableManager vars, bool deep)
		{
			this.firstmatrix.CollectVariables(vars, deep);
			this.lastmatrix.CollectVariables(vars, deep);
			this.firstscalar.CollectVariables(vars, deep);
			this.lastscalar.CollectVariables(vars, deep);
		}

		// Properties
		public bool IsConstant
		{
			get
			{
				// Short-circuit evaluation stops at the first non-constant operand, so later
				// operands are not queried.
				return (((this.firstmatrix.IsConstant && this.lastmatrix.IsConstant) && this.firstscalar.IsConstant) && this.lastscalar.IsConstant);
			}
		}

		public virtual bool IsEntity
		{
			get
			{
				return false;
			}
		}

		public IMatrixExpression PreMatrixExpression
		{
			get
			{
				return this.firstmatrix;
			}
			set
			{
				this.firstmatrix = value;
			}
		}

		public IMatrixExpression AfterMatrixExpression
		{
			get
			{
				return this.lastmatrix;
			}
			set
			{
				this.lastmatrix = value;
			}
		}

		public IScalarExpression PreScalarExpression
		{
			get
			{
				return this.firstscalar;
			}
			set
			{
				this.firstscalar = value;
			}
		}

		public IScalarExpression AfterScalarExpression
		{
			get
			{
				return this.lastscalar;
			}
			set
			{
				this.lastscalar = value;
			}
		}

		public int Priority
		{
			get
			{
				return this.priority;
			}
			set
			{
				this.priority = value;
			}
		}
	}

}
