/*
 * Base for expression nodes that take one matrix and two scalar operands. It stores the three
 * children and a priority and hands them to the matrix or scalar conversion map, to variable
 * collection and to the constant test. Two nodes are equal only when their runtime types match and
 * the matrix, first scalar and last scalar each match in turn.
 */
using System;
using jalritra.Lib.MathLib;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	public abstract class BiScalarMatrixOperator
	{
		// Fields
		protected IMatrixExpression matrix;
		protected IScalarExpression first;
		protected IScalarExpression last;
		private int priority;

		// Methods
		protected BiScalarMatrixOperator(IMatrixExpression matrix, IScalarExpression first, IScalarExpression last)
		{
			this.matrix = matrix;
			this.first = first;
			this.last = last;
		}

		public void ConvertChilds(string conversionType)
		{
			MatrixConversionMap.Convert(ref this.matrix, conversionType);
			ScalarConversionMap.Convert(ref this.first, conversionType);
			ScalarConversionMap.Convert(ref this.last, conversionType);
		}

		public virtual bool IsEqualTo(IExpression exp)
		{
			// Calling GetType on a null argument throws, so exp must be non-null; after the exact
			// type check the as cast always succeeds.
			if (exp.GetType() == this.GetType())
			{
				BiScalarMatrixOperator other = exp as BiScalarMatrixOperator;
				if (other.matrix.IsEqualTo(this.matrix) && other.first.IsEqualTo(this.first) && other.last.IsEqualTo(this.last))
				{
					return true;
				}
			}
			return false;
		}

		public void CollectVariables(VariableManager vars, bool deep)
		{
			this.matrix.CollectVariables(vars, deep);
			this.first.CollectVariables(vars, deep);
			this.last.CollectVariables(vars, deep);
		}

		// Properties
		public bool IsConstant
		{
			get
			{
				// True only when all three operands report constant, so one variable scalar makes
				// the whole node non-constant.
				return (this.matrix.IsConstant && this.first.IsConstant && this.last.IsConstant);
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
