/*
 * Base for expression nodes with two matrix operands and one scalar operand. It holds the three
 * children and a priority and converts them in place through the matrix and scalar conversion
 * maps. It collects their variables and reports the node constant only when all three are
 * constant. Equality needs the same runtime type and each child matching its counterpart.
 */
using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	public abstract class ScalarBiMatrixOperator
	{
		// Fields
		protected IMatrixExpression first;
		protected IMatrixExpression last;
		protected IScalarExpression scalar;
		private int priority;

		// Methods
		protected ScalarBiMatrixOperator(IMatrixExpression first, IMatrixExpression last, IScalarExpression scalar)
		{
			this.first = first;
			this.last = last;
			this.scalar = scalar;
		}

		public void ConvertChilds(string conversionType)
		{
			// Ref arguments let the conversion map replace each operand in place; the matrices are
			// converted before the scalar.
			MatrixConversionMap.Convert(ref this.first, conversionType);
			MatrixConversionMap.Convert(ref this.last, conversionType);
			ScalarConversionMap.Convert(ref this.scalar, conversionType);
		}

		public virtual bool IsEqualTo(IExpression exp)
		{
			if (exp.GetType() == this.GetType())
			{
				ScalarBiMatrixOperator other = exp as ScalarBiMatrixOperator;
				// As in BiMatrixOperator, the matrices are compared in order only, so swapping
				// them gives inequality.
				if (other.first.IsEqualTo(this.first) && other.last.IsEqualTo(this.last) && other.scalar.IsEqualTo(this.scalar))
				{
					return true;
				}
			}
			return false;
		}

		public void CollectVariables(VariableManager vars, bool deep)
		{
			this.first.CollectVariables(vars, deep);
			this.last.CollectVariables(vars, deep);
			this.scalar.CollectVariables(vars, deep);
		}

		// Properties
		public bool IsConstant
		{
			get
			{
				// The && chain short-circuits, so the scalar is checked only when both matrices
				// are constant.
				return ((this.first.IsConstant && this.last.IsConstant) && this.scalar.IsConstant);
			}
		}

		public virtual bool IsEntity
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Pre and After name the first and last matrix operands, and setting one replaces only
		/// that child.
		/// </summary>
		public IMatrixExpression PreExpression
		{
			get
			{
				return this.first;
			}
			set
			{
				this.first = value;
			}
		}

		public IMatrixExpression AfterExpression
		{
			get
			{
				return this.last;
			}
			set
			{
				this.last = value;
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
	}
}
