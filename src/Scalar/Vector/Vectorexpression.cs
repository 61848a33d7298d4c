using System;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.Vector
{
	/// <summary>
	/// Container object for pure double values 
	/// </summary>
	public struct ValueTriple
	{
		// Actually a 3D vector, x,y,z
		public double X;
		public double Y;
		public double Z;

		// euclidean length of the vector
		public double ToAbsolute()
		{
			// (3,4,0) gives 5. The squares are not scaled first, so components beyond about 1e154
			// overflow to infinity.
			return Math.Sqrt( X*X + Y*Y + Z*Z);
		}

		// default method for displaying the value 
		public override string ToString()
		{
			// The numbers use the current culture's default number formatting.
			return "[" + X + "," + Y + "," + Z + "]";
		}
	}

	/// <summary>
	/// Core vector with scalar expression for x,y,z
	/// </summary>
	[jalritra.Lib.MathLib.Parsing.ParsingObject(jalritra.Lib.MathLib.Parsing.ParsingObjectType.Matrix,3.0)]
	public class Vector3D : ITripleExpression
	{
		// the expressions for each dimension
		private IScalarExpression valX;
		private IScalarExpression valY;
		private IScalarExpression valZ;

		// constructor with expression
		public Vector3D(IScalarExpression initX, IScalarExpression initY, IScalarExpression initZ)
		{
			valX = initX;
			valY = initY;
			valZ = initZ;
		}

		// basic constructor, will set all values to 1
		public Vector3D()
		{
			// The default vector is (1,1,1), not the origin. Use ZeroVector or OriginVector for
			// zero.
			valX = ScalarExpressionValue.One;
			valY = ScalarExpressionValue.One;
			valZ = ScalarExpressionValue.One;
		}

		// serveral static values, for ease of use
		public static Vector3D OriginVector
		{
			get
			{
				// One zero node is shared by all three coordinates. A fresh vector is built on
				// each access, so callers may replace its coordinates freely.
				IScalarExpression z = ScalarExpressionValue.Zero;
				return new Vector3D(z,z,z);
			}
		}

		// serveral static values, for ease of use
		public static Vector3D ZeroVector
		{
			get
			{
				// This builds exactly the same value as OriginVector.
				IScalarExpression z = ScalarExpressionValue.Zero;
				return new Vector3D(z,z,z);
			}
		}

		// serveral static values, for ease of use
		public static Vector3D XAxisVector
		{
			get
			{
				IScalarExpression x = ScalarExpressionValue.One;
				IScalarExpression z = ScalarExpressionValue.Zero;
				return new Vector3D(x,z,z);
			}
		}

		// serveral static values, for ease of use
		public static Vector3D YAxisVector
		{
			get
			{
				IScalarExpression y = ScalarExpressionValue.One;
				IScalarExpression z = ScalarExpressionValue.Zero;
				return new Vector3D(z,y,z);
			}
		}

		// serveral static values, for ease of use
		public static Vector3D ZAxisVector
		{
			get
			{
				IScalarExpression z = ScalarExpressionValue.One;
				IScalarExpression zero = ScalarExpressionValue.Zero;
				return new Vector3D(zero,zero,z);
			}
		}

		// classical expression oriented stuff
		public IScalarExpression ExpressionX{get{return valX;}set{valX=value;}}
		public IScalarExpression ExpressionY{get{return valY;}set{valY=value;}}
		public IScalarExpression ExpressionZ{get{return valZ;}set{valZ=value;}}

		// classical to satisfy expression interface
		public ITripleExpression ExpressionVector{get{return this;}}
		public ValueTriple Calculate()
		{
			// All three fields must be assigned before the struct can be returned.
			ValueTriple rvalue;
			rvalue.X = valX.Calculate();
			rvalue.Y = valY.Calculate();
			rvalue.Z = valZ.Calculate();
			return rvalue;
		}

		// string formatter for display in textboxes
		public string StringExpression{get{return string.Format("[{0},{1},{2}]",valX.StringExpression,valY.StringExpression,valZ.StringExpression);}}
		
		// used in calculation tree optimization
		public bool IsConstant{ get {return (valX.IsConstant && valY.IsConstant && valZ.IsConstant); }}
		
		// used in calculation tree generation
		private int priority = 3;
		public int Priority { get { return priority;} set {priority=value;}}
		
		// for parsing
		public bool IsEntity{ get { return false;} }

        public ITripleExpression BasicSimplify()
        {
            // This returns a new vector and leaves this one unchanged.
            return new Vector3D(valX.BasicSimplify(), valY.BasicSimplify(), valZ.BasicSimplify());
        }

		// each coordinate goes through the scalar conversion map
		public void ConvertChilds(string conversionType)
		{
			ScalarConversionMap.Convert(ref valX, conversionType);
			ScalarConversionMap.Convert(ref valY, conversionType);
			ScalarConversionMap.Convert(ref valZ, conversionType);
		}

		public bool IsEqualTo(IExpression exp)
		{
			Vector3D other = exp as Vector3D;
			return exp.GetType() == this.GetType() && other.valX.IsEqualTo(valX) && other.valY.IsEqualTo(valY) && other.valZ.IsEqualTo(valZ);
		}

		public void CollectVariables(VariableManager vars, bool deep)
		{
			valX.CollectVariables(vars, deep);
			valY.CollectVariables(vars, deep);
			valZ.CollectVariables(vars, deep);
		}
	}
}
