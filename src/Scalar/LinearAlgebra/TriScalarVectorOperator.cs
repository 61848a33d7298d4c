/*
 * Base for expression nodes with one vector operand and three scalar operands named first, middle
 * and last. It stores them with a priority and exposes each through a read-write property.
 * Conversion, variable collection, the constant test and equality all visit them in the order
 * vector, first, middle, last. Equality needs the identical runtime type and a match in every
 * slot.
 */
using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	public abstract class TriScalarVectorOperator
	{
		// Fields
		protected IVectorExpression vector;
		protected IScalarExpression first;
		protected IScalarExpression middle;
		protected IScalarExpression last;
		private int priority;

		// Methods
		protected TriScalarVectorOperator(IVectorExpression vector, IScalarExpression first, IScalarExpression middle, IScalarExpression last)
		{
			this.vector = vector;
			this.first = first;
			this.middle = middle;
			this.last = last;
		}

		public void ConvertChilds(string conversionType)
		{
			// The vector goes through the vector conversion map and the scalars through the scalar
			// map, and by-ref passing lets each map swap in a new expression.
			VectorConversionMap.Convert(ref this.vector, conversionType);
			ScalarConversionMap.Convert(ref this.first, conversionType);
			ScalarConversionMap.Convert(ref this.middle, conversionType);
			ScalarConversionMap.Convert(ref this.last, conversionType);
		}

		public virtual bool IsEqualTo(IExpression exp)
		{
			if (exp.GetType() == this.GetType())
			{
				TriScalarVectorOperator other = exp as TriScalarVectorOperator;
				// Comparison is slot by slot, so reordering the scalars, for example swapping
				// first and last, makes the nodes unequal.
				if (other.vector.IsEqualTo(this.vector) && other.first.IsEqualTo(this.first) && other.middle.IsEqualTo(this.middle) && other.last.IsEqualTo(this.last))
				{
					return true;
				}
			}
			return false;
		}

		public void CollectVariables(VariableManager vars, bool deep)
		{
			this.vector.CollectVariables(vars, deep);
			this.first.CollectVariables(vars, deep);
			this.middle.CollectVariables(vars, deep);
			this.last.CollectVariables(vars, deep);
		}

		// Properties
		public bool IsConstant
		{
			get
			{
				// Constant only when all four operands are, and evaluation stops at the first
				// non-constant one.
				return (((this.vector.IsConstant && this.first.IsConstant) && this.middle.IsConstant) && this.last.IsConstant);
			}
		}

		public virtual bool IsEntity
		{
			get
			{
				return false;
			}
		}

		public IVectorExpression VectorExpression
		{
			get
			{
				return this.vector;
			}
			set
			{
				this.vector = value;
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

		public IScalarExpression PreScalarExpression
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

		public IScalarExpression MiddleScalarExpression
		{
			get
			{
				return this.middle;
			}
			set
			{
				this.middle = value;
			}
		}

		public IScalarExpression AfterScalarExpression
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
	}

}
