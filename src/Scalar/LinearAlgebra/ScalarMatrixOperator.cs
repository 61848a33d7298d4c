/*
 * Base for expression nodes that pair one matrix operand with one scalar operand. It keeps both
 * children and a priority, which are declared at the end of the class. Conversion, variable
 * collection and the constant test are forwarded to the two children, matrix first. Equality
 * demands the same runtime type and matching matrix and scalar.
 */
using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	public abstract class ScalarMatrixOperator
	{
		// Methods
		protected ScalarMatrixOperator(IMatrixExpression matrix, IScalarExpression scalar)
		{
			this.matrix = matrix;
			this.scalar = scalar;
		}

		public void ConvertChilds(string conversionType)
		{
			MatrixConversionMap.Convert(ref this.matrix, conversionType);
			ScalarConversionMap.Convert(ref this.scalar, conversionType);
		}

		public virtual bool IsEqualTo(IExpression exp)
		{
			if (exp.GetType() == this.GetType())
			{
				ScalarMatrixOperator other = exp as ScalarMatrixOperator;
				// The matrix is compared first, so the scalar comparison runs only when the
				// matrices match.
				if (other.matrix.IsEqualTo(this.matrix) && other.scalar.IsEqualTo(this.scalar))
				{
					return true;
				}
			}
			return false;
		}

		public void CollectVariables(VariableManager vars, bool deep)
		{
			this.matrix.CollectVariables(vars, deep);
			this.scalar.CollectVariables(vars, deep);
		}

		// Properties
		public bool IsConstant
		{
			get
			{
				return (this.matrix.IsConstant && this.scalar.IsConstant);
			}
		}

		public virtual bool IsEntity
		{
			get
			{
				return false;
			}
		}

		public IMatrixExpression MatrixExpression
		{
			get
			{
				return this.matrix;
			}
			set
			{
				this.matrix = value;
			}
		}

		public IScalarExpression ScalarExpression
		{
			get
			{
				return this.scalar;
			}
			set
			{
				this.scalar = value;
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

		// Fields
		protected IMatrixExpression matrix;
		protected IScalarExpression scalar;
		/// <summary>
		/// Left at 0 unless the Priority setter assigns it.
		/// </summary>
		private int priority;
	}
}
