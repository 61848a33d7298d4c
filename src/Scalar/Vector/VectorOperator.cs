/*
 * Builds expression-tree nodes that combine 3D vector expressions: three base classes hold the
 * operands and forward constancy, conversion, equality and variable collection to them, and the
 * concrete operators add evaluation, display and simplification. Numeric evaluation calls
 * Calculate on each operand and combines the resulting ValueTriple components directly. Symbolic
 * work goes through each operand's ExpressionX/Y/Z, building per-coordinate scalar trees that
 * BasicSimplify simplifies into a Vector3D or a plain scalar expression. The ParsingObject
 * attributes give each operator a parse category, a number and a symbol.
 */
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar.Vector
{
	/// <summary>
	/// Abstraction of a opeator ontop of two triple expression
	/// </summary>
	public class BiTripleOperator
	{
		// the two double expression that will be applied to each other
		protected ITripleExpression first, last;
		
		// base constructor
		protected BiTripleOperator(ITripleExpression first, ITripleExpression last)
		{
			// Operands are kept as given; Calculate, IsConstant, ConvertChilds and the rest
			// dereference them later, so both must be non-null by the time those run.
			this.first = first;
			this.last = last;
		}

		// allow modification of initial and second expression
		public ITripleExpression PreExpression{ get {return first;} set {first = value;} }
		public ITripleExpression AfterExpression{ get {return last;} set {last = value;} }
		
		// priority number for parsing and tree generation
		protected int priority;
		public int Priority{get {return priority;} set {priority =value;}}
		
		// used for optimization of calculation tree
		public bool IsConstant{ get {return first.IsConstant && last.IsConstant;} }
		
		// facility to parser
		public virtual bool IsEntity{ get {return false;} }

		// triple operands have no conversion map, they convert their own children
		public void ConvertChilds(string conversionType){ first.ConvertChilds(conversionType); last.ConvertChilds(conversionType); }

		/// <summary>
		/// Same runtime type and operands equal in order, so a-b is not b-a.
		/// </summary>
		public virtual bool IsEqualTo(IExpression exp)
		{
			BiTripleOperator other = exp as BiTripleOperator;
			// The GetType test runs first and && short-circuits, so other, which is null for
			// unrelated types, is only dereferenced when the runtime types match; a null exp
			// throws on GetType.
			return exp.GetType() == this.GetType() && other.first.IsEqualTo(first) && other.last.IsEqualTo(last);
		}

		/// <summary>
		/// The deep flag is passed unchanged, and the first operand's variables are collected
		/// before the last's.
		/// </summary>
		public void CollectVariables(VariableManager vars, bool deep){ first.CollectVariables(vars, deep); last.CollectVariables(vars, deep); }
	}

	
	/// <summary>
	/// Abstraction of a single expression operator 
	/// </summary>
	public class SingleTripleOperator
	{
		protected ITripleExpression  sub;
		/// <summary>
		/// Same storage rule as the two-operand base: the single operand must be non-null before
		/// any member that forwards to it is used.
		/// </summary>
		protected SingleTripleOperator(ITripleExpression sub)
		{
			this.sub = sub;
		}
		public ITripleExpression SubExpression{ get {return sub;} set {sub = value;} }

		protected int priority;
		public int Priority{get {return priority;} set {priority =value;}}
		public bool IsConstant{ get {return sub.IsConstant;} }
		public virtual bool IsEntity{ get {return false;} }

		public void ConvertChilds(string conversionType){ sub.ConvertChilds(conversionType); }
		public virtual bool IsEqualTo(IExpression exp)
		{
			SingleTripleOperator other = exp as SingleTripleOperator;
			// Equality needs the same concrete operator type, so an absolute node never equals
			// another single-operand node type even with an equal operand.
			return exp.GetType() == this.GetType() && other.sub.IsEqualTo(sub);
		}
		public void CollectVariables(VariableManager vars, bool deep){ sub.CollectVariables(vars, deep); }
	}

	/// <summary>
	/// Abstraction for scalar and triple interaction
	/// </summary>
	public class TripleScalarOperator
	{
		// the vector and the scalar operand
		protected ITripleExpression triple;
		/// <summary>
		/// Unlike the vector operand, the scalar operand is replaced in place during conversion,
		/// which is why it is a field that can be passed by ref.
		/// </summary>
		protected IScalarExpression scalar;
		
		// basic constructor
		protected TripleScalarOperator(ITripleExpression triple, IScalarExpression scalar)
		{
			this.triple = triple;
			this.scalar = scalar;
		}
		
		// access to inner expression
		public ITripleExpression VectorExpression{ get {return triple;} set{triple = value;} }
		public IScalarExpression ScalarExpression{ get {return scalar;} set {scalar = value;} }

		// further mind chain 
		protected int priority;
		public int Priority{get {return priority;} set {priority =value;}}
		public bool IsConstant{ get {return triple.IsConstant && scalar.IsConstant;} }
		public virtual bool IsEntity{ get {return false;} }

		// the triple converts its own children, the scalar goes through the scalar map
		public void ConvertChilds(string conversionType){ triple.ConvertChilds(conversionType); ScalarConversionMap.Convert(ref scalar, conversionType); }
		public virtual bool IsEqualTo(IExpression exp)
		{
			TripleScalarOperator other = exp as TripleScalarOperator;
			// Both operands must match in place: stretching the same vector by a different scalar
			// is not equal.
			return exp.GetType() == this.GetType() && other.triple.IsEqualTo(triple) && other.scalar.IsEqualTo(scalar);
		}
		public void CollectVariables(VariableManager vars, bool deep){ triple.CollectVariables(vars, deep); scalar.CollectVariables(vars, deep); }
	}


	/// <summary>
	/// Represent the absolute of a vector, represent its norm or length
	/// </summary>
	[jalritra.Lib.MathLib.Parsing.ParsingObject(jalritra.Lib.MathLib.Parsing.ParsingObjectType.OuterOperator,501.0,Character="|")]
	public class VectorAbsolute : SingleTripleOperator , IScalarExpression{

		// basic constructor
		public VectorAbsolute(ITripleExpression sub) : base(sub) { }

		// return the length of the vector (after calculation of each coordinates
		// ie: return sqrt( x * x + y * y + z * z )
		public double Calculate(){ return sub.Calculate().ToAbsolute(); }
		
		// user interface, return display string
		public string StringExpression { get 	{return "|" + sub.StringExpression + "|";}}

        /// <summary>
        /// Only the vector operand is simplified; the node is rebuilt around it and is not folded
        /// to a number, even when constant.
        /// </summary>
        public IScalarExpression BasicSimplify()
        {
            return new VectorAbsolute(sub.BasicSimplify());
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // Any call throws, so differentiating a tree that contains a vector norm fails with
            // this exception.
            throw new jalritra.Lib.MathLib.Exceptions.ExpressionException();
        }
    }

	/// <summary>
	/// Display puts the scalar first: scalar 2 on vector [1,2,3] shows as "(2*[1,2,3])".
	/// </summary>
	[jalritra.Lib.MathLib.Parsing.ParsingObject(jalritra.Lib.MathLib.Parsing.ParsingObjectType.InnerOperator,135.0,Character="*")]
	public class VectorScalarStretch : TripleScalarOperator , ITripleExpression{
		
		// basic constructor
		public VectorScalarStretch(ITripleExpression triple,IScalarExpression scalar) : base(triple,scalar){}
		
		// classical stuff
		public IScalarExpression ExpressionX{get{return new ScalarMultiplication(triple.ExpressionX,scalar);}}
        /// <summary>
        /// Each access builds a fresh multiplication node; nothing is cached between calls.
        /// </summary>
        public IScalarExpression ExpressionY{get{return new ScalarMultiplication(triple.ExpressionY,scalar);}}
        public IScalarExpression ExpressionZ{get{return new ScalarMultiplication(triple.ExpressionZ,scalar);}}
        /// <summary>
        /// Goes through the three getters above, so every call yields three new coordinate trees.
        /// </summary>
        public ITripleExpression ExpressionVector{get{return new Vector3D(ExpressionX,ExpressionY,ExpressionZ);}}
        public ValueTriple Calculate()
		{
			// The vector is evaluated before the scalar; e.g. (1,2,3) with s = 2 gives (2,4,6).
			ValueTriple v = triple.Calculate();
			double s = scalar.Calculate();
			// All three fields of the struct local are assigned before it is returned, as C#
			// definite assignment requires.
			ValueTriple res;
			res.X = v.X * s;
			res.Y = v.Y * s;
			res.Z = v.Z * s;
			return res;
		}

		// formatting for display
		public string StringExpression { get 	{return "(" + scalar.StringExpression + "*" + triple.StringExpression + ")";}}

        public ITripleExpression BasicSimplify()
        {
            // Simplification expands the stretch into an explicit coordinate vector of products,
            // so the result is a Vector3D rather than a stretch node.
            return new Vector3D(ExpressionX.BasicSimplify(), ExpressionY.BasicSimplify(), ExpressionZ.BasicSimplify());
        }
    }

	[jalritra.Lib.MathLib.Parsing.ParsingObject(jalritra.Lib.MathLib.Parsing.ParsingObjectType.InnerOperator,136.0,Character="x")]
	public class VectorCrossMultiplication : BiTripleOperator, ITripleExpression{
		/// <summary>
		/// Right-hand rule, first x last: X = y1*z2 - z1*y2; swapping the operands negates every
		/// coordinate.
		/// </summary>
		public IScalarExpression ExpressionX{get{return new ScalarSubstraction(new ScalarMultiplication(first.ExpressionY,last.ExpressionZ) , new ScalarMultiplication(first.ExpressionZ,last.ExpressionY));}}
        public IScalarExpression ExpressionY{get{return new ScalarSubstraction(new ScalarMultiplication(first.ExpressionZ,last.ExpressionX) , new ScalarMultiplication(first.ExpressionX,last.ExpressionZ));}}
        public IScalarExpression ExpressionZ{get{return new ScalarSubstraction(new ScalarMultiplication(first.ExpressionX,last.ExpressionY) , new ScalarMultiplication(first.ExpressionY,last.ExpressionX));}}
        public ITripleExpression ExpressionVector{get{return new Vector3D(ExpressionX, ExpressionY, ExpressionZ);}}
        public ValueTriple Calculate()
		{
			ValueTriple s1 = first.Calculate();
			ValueTriple s2 = last.Calculate();
			ValueTriple res;
			
			// Trace (1,0,0) x (0,1,0): X = 0*0 - 0*1 = 0, Y = -1*0 + 0*0 = 0, Z = 1*1 - 0*0 = 1,
			// giving (0,0,1).
			res.X = s1.Y * s2.Z - s1.Z * s2.Y;
			// Same value as the symbolic ExpressionY, z1*x2 - x1*z2, written with the terms
			// reordered.
			res.Y = - s1.X * s2.Z + s1.Z * s2.X;
			res.Z = s1.X * s2.Y - s1.Y * s2.X;
			
			return res;
		}
		public VectorCrossMultiplication(ITripleExpression first, ITripleExpression last) : base(first,last){}
		public string StringExpression { get 	{return "(" + first.StringExpression + "x" + last.StringExpression + ")";}}

        public ITripleExpression BasicSimplify()
        {
            return new Vector3D(ExpressionX.BasicSimplify(), ExpressionY.BasicSimplify(), ExpressionZ.BasicSimplify());
        }
    }

	[jalritra.Lib.MathLib.Parsing.ParsingObject(jalritra.Lib.MathLib.Parsing.ParsingObjectType.InnerOperator,137.0,Character="*")]
	public class VectorDotMultiplication : BiTripleOperator, IScalarExpression{
		#region IScalarExpression Members
		
		// Return the saclar of XX + YY + ZZ
		public double Calculate()
		{
			// Both operands are fully evaluated first; e.g. (1,2,3) and (4,5,6) give 4 + 10 + 18 =
			// 32.
			ValueTriple v1 = first.Calculate();
			ValueTriple v2 = last.Calculate();
			return v1.X * v2.X + v1.Y * v2.Y + v1.Z * v2.Z;
		}

        public IScalarExpression ExpressionScalar
        {
            // The sum nests as X + (Y + Z), mirroring the component order of the numeric
            // Calculate.
            get { return new ScalarAddition(new ScalarMultiplication(first.ExpressionX, last.ExpressionX), 
                new ScalarAddition(new ScalarMultiplication(first.ExpressionY, last.ExpressionY), new ScalarMultiplication(first.ExpressionZ, last.ExpressionZ))); }
        }
		public VectorDotMultiplication(ITripleExpression first, ITripleExpression last) : base(first,last){}
		public string StringExpression { get 	{return "(" + first.StringExpression + "*" + last.StringExpression + ")";}}
		#endregion

        public IScalarExpression BasicSimplify()
        {
            // Simplifying expands the dot product into its sum of products, so the result is a
            // scalar tree, no longer a dot node.
            return ExpressionScalar.BasicSimplify();
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            // Any call throws; dot products cannot be differentiated through this node.
            throw new jalritra.Lib.MathLib.Exceptions.ExpressionException();
        }
    }

	[jalritra.Lib.MathLib.Parsing.ParsingObject(jalritra.Lib.MathLib.Parsing.ParsingObjectType.InnerOperator,155.0,Character="+")]
	public class VectorAddition : BiTripleOperator, ITripleExpression{
		/// <summary>
		/// Coordinates add pairwise, each as a fresh addition node built on every access.
		/// </summary>
		public IScalarExpression ExpressionX{get{return new ScalarAddition(first.ExpressionX,last.ExpressionX);}}
        public IScalarExpression ExpressionY{get{return new ScalarAddition(first.ExpressionY,last.ExpressionY);}}
        public IScalarExpression ExpressionZ{get{return new ScalarAddition(first.ExpressionZ,last.ExpressionZ);}}
        public ITripleExpression ExpressionVector{get{return new Vector3D(ExpressionX,ExpressionY,ExpressionZ);}}
        public ValueTriple Calculate()
		{
			ValueTriple v1 = first.Calculate();
			ValueTriple v2 = last.Calculate();
			ValueTriple res;
			// Componentwise sum; e.g. (1,2,3) + (4,5,6) gives (5,7,9).
			res.X = v1.X + v2.X;
			res.Y = v1.Y + v2.Y;
			res.Z = v1.Z + v2.Z;
			return res;
		}
		public VectorAddition(ITripleExpression first, ITripleExpression last) : base(first,last){}
		public string StringExpression { get 	{return "(" + first.StringExpression + "+" + last.StringExpression + ")";}}

        public ITripleExpression BasicSimplify()
        {
            // Like the other vector operators, the result is a plain Vector3D of simplified
            // coordinates.
            return new Vector3D(ExpressionX.BasicSimplify(), ExpressionY.BasicSimplify(), ExpressionZ.BasicSimplify());
        }
    }
}
