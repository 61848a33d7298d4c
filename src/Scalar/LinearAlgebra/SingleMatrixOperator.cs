/*
 * Base for expression nodes with a single matrix operand. Conversion, variable collection,
 * constancy and equality are each handed to that one child. The node adds only a priority and an
 * IsEntity flag that subclasses can override.
 */
using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	public abstract class SingleMatrixOperator
	{
		// Fields
		protected IMatrixExpression sub;
		private int priority;

		// Methods
		protected SingleMatrixOperator(IMatrixExpression sub)
		{
			this.sub = sub;
		}

		public void ConvertChilds(string conversionType)
		{
			MatrixConversionMap.Convert(ref this.sub, conversionType);
		}

		public virtual bool IsEqualTo(IExpression exp)
		{
			if (exp.GetType() == this.GetType())
			{
				SingleMatrixOperator other = exp as SingleMatrixOperator;
				// Two nodes are equal only when their runtime types match and their
				// sub-expressions compare equal.
				if (other.sub.IsEqualTo(this.sub))
				{
					return true;
				}
			}
			return false;
		}

		public void CollectVariables(VariableManager vars, bool deep)
		{
			this.sub.CollectVariables(vars, deep);
		}

		// Properties
		public bool IsConstant
		{
			get
			{
				return this.sub.IsConstant;
			}
		}

		public virtual bool IsEntity
		{
			get
			{
				return false;
			}
		}

		public IMatrixExpression SubExpression
		{
			get
			{
				return this.sub;
			}
			set
			{
				this.sub = value;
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
