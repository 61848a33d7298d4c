/*
 * Base for expression nodes that combine two matrix operands, first and last. It keeps both
 * operands and a priority. Conversion, variable collection and the constant test are each
 * forwarded to the two children, first and then last. Equality demands the same concrete type and
 * matching operands.
 */
using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	public abstract class BiMatrixOperator
	{
		// Fields
		protected IMatrixExpression first;
		protected IMatrixExpression last;
		/// <summary>
		/// The constructor does not set the priority, so it stays 0 until the setter is called.
		/// </summary>
		private int priority;

		// Methods
		protected BiMatrixOperator(IMatrixExpression first, IMatrixExpression last)
		{
			this.first = first;
			this.last = last;
		}

		public void ConvertChilds(string conversionType)
		{
			MatrixConversionMap.Convert(ref this.first, conversionType);
			MatrixConversionMap.Convert(ref this.last, conversionType);
		}

		public virtual bool IsEqualTo(IExpression exp)
		{
			// An exact type match means a subclass and its base never compare equal, and the cast
			// below then cannot yield null.
			if (exp.GetType() == this.GetType())
			{
				BiMatrixOperator other = exp as BiMatrixOperator;
				// Operands are compared in order, since the operation need not commute.
				if (other.first.IsEqualTo(this.first) && other.last.IsEqualTo(this.last))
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
		}

		// Properties
		public bool IsConstant
		{
			get
			{
				return (this.first.IsConstant && this.last.IsConstant);
			}
		}

		public virtual bool IsEntity
		{
			get
			{
				return false;
			}
		}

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
