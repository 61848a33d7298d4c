using System;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.Matrix
{
	/// <summary>
	/// Container for Value of Matrix of double
	/// </summary>
	public class ValueMatrix 
	{
		// calculated values go here
		private Array data;

		// constructor, define size of matrix
		public ValueMatrix(int[] lengths)
		{
			// Elements start at 0.0, and the rank equals lengths.Length. A negative length throws.
			data = Array.CreateInstance(typeof(double), lengths); 
		}

		// indexer, setter and getter of values
		public double this[ int[] indexes]
		{
			get
			{
				// The index needs one entry per dimension, each within its length. Otherwise
				// GetValue throws.
				return (double)data.GetValue(indexes);
			} 
			set 
			{
				// The value is boxed as a double, which matches the element type given at
				// construction, so the cast in the getter holds.
				data.SetValue(value, indexes);
			} 
		}

		// string formatter for display in user window (TextBox or else)
		public override string ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			// One scratch index is shared by the whole recursion. Each level overwrites its own
			// slot before going deeper.
			int[] index = new int[data.Rank];
			RecursiveStringFormatter(res,0,index);
			return res.ToString();
		}

		// recursive stub for classical string formatting
		private void RecursiveStringFormatter(System.Text.StringBuilder sb, int currentDim, int[] indexes)
		{
			// last = end of loop, will leave current iteration
			// or will open next iteration one below
			if ( currentDim == indexes.Length)
			{
				// Every dimension is fixed at this point, so a single element is written with no
				// brackets.
				sb.Append(data.GetValue(indexes).ToString());
				return;
			} 
			
			// open a new level of sub space
			sb.Append("[");
			// A 2x2 matrix prints as [[a,b],[c,d]]. A dimension of length 0 prints as [] and
			// prints no elements below it.
			for ( int k = 0; k < data.GetLength(currentDim); k++ )
			{
				if ( k > 0)
					sb.Append(",");
				indexes[currentDim]=k;
				RecursiveStringFormatter(sb,currentDim+1,indexes);
			}
			sb.Append("]");
		}
	}

	/// <summary>
	/// Container for matrix expression based on scalar expressions
	/// </summary>
	[jalritra.Lib.MathLib.Parsing.ParsingObject(jalritra.Lib.MathLib.Parsing.ParsingObjectType.Matrix,60.0)]
	public class ScalarTopMatrix : IMatrixExpression
	{
		// container description (exp1,exp2,exp3)
		private IScalarExpression[] data;
		
		// basic constructor
		public ScalarTopMatrix(IScalarExpression[] subs)
		{
			// The caller's array is kept by reference. Writes through the indexer change that same
			// array.
			data = subs;			
		}

		// the matrix expression itself
		public IMatrixExpression ExpressionMatrix{ get {return this;} }

		#region IMatrixExpression Members


		// input: no input
		// output: a calculated value container, containing hard values and double 
		// one dimensional, one value per inner expression
		public ValueMatrix Calculate()
		{
            // The result is always one-dimensional, one slot per expression. Three expressions
            // give lengths {3}.
            ValueMatrix result = new ValueMatrix(new int[] { data.Length });
			for ( int k=0;k<data.Length;k++)
                result[new int[] { k }] = data[k].Calculate();
            return result;
		}
		
		// input: the index, only its first value is used
		// get or set the expression at that position
		public IScalarExpression this[ int[] indexes]
		{
			get
			{
				// Only indexes[0] is read and any further entries are ignored. An empty index
				// array throws.
				return data[indexes[0]];
			} 
			set
			{
				data[indexes[0]] = value;
			} 
		}

		// property, for interrogation the lengths
		public int[] Lengths{ get {return new int[] {data.Length}; } }
		#endregion

		#region IScalarObject Members

		// property populated from the inner Expression Object
		public string StringExpression
		{
			get
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				
				sb.Append('[');
				for ( int k=0;k<data.Length;k++)
				{
					if ( k>0)
						sb.Append(',');
					sb.Append(data[k].StringExpression);				
				}
				sb.Append(']');
				return sb.ToString();
			}
		}

		// property populated from the inner Expression Object
		public bool IsConstant
		{
			get
			{
				// An empty container counts as constant.
				bool result = true;
				for ( int k=0;k<data.Length;k++)
					result &= data[k].IsConstant;
				return result;
			}
		}

		// part of parsing objects
		private int priority = 60;
		public int Priority {get {return priority;} set {priority = value;}}

		// part of parsing objects
		public bool IsEntity {get {return false;} }

		// each expression goes through the scalar conversion map
		public void ConvertChilds(string conversionType)
		{
			for ( int k=0;k<data.Length;k++)
				ScalarConversionMap.Convert(ref data[k], conversionType);
		}

		public bool IsEqualTo(IExpression exp)
		{
			ScalarTopMatrix other = exp as ScalarTopMatrix;
			if ( exp.GetType() != this.GetType() || other.data.Length != data.Length)
				return false;
			for ( int k=0;k<data.Length;k++)
				if ( !other.data[k].IsEqualTo(data[k]))
					return false;
			return true;
		}

		public void CollectVariables(VariableManager vars, bool deep)
		{
			for ( int k=0;k<data.Length;k++)
				data[k].CollectVariables(vars, deep);
		}
		#endregion
	}
}
