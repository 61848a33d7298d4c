/*
 * Represents the difference of two triple expressions and is registered for parsing with the "-"
 * character. Each component getter builds a new ScalarSubstraction of the operands' matching
 * components on every access. ExpressionVector and BasicSimplify gather those components into a
 * Vector3D, while Calculate subtracts the two evaluated ValueTriples component by component.
 */
namespace jalritra.Lib.MathLib.Scalar.Vector
{
	using Parsing;
	[ParsingObject(ParsingObjectType.InnerOperator, 156.0, Character = "-")]
	public class VectorSubstraction : BiTripleOperator, ITripleExpression
	{
		public IScalarExpression ExpressionX
		{
			get
			{
				return new ScalarSubstraction(this.first.ExpressionX, this.last.ExpressionX);
			}
		}
		public IScalarExpression ExpressionY
		{
			get
			{
				return new ScalarSubstraction(this.first.ExpressionY, this.last.ExpressionY);
			}
		}
		public IScalarExpression ExpressionZ
		{
			get
			{
				return new ScalarSubstraction(this.first.ExpressionZ, this.last.ExpressionZ);
			}
		}
		public ITripleExpression ExpressionVector
		{
			get
			{
				return new Vector3D(this.ExpressionX, this.ExpressionY, this.ExpressionZ);
			}
		}
		public VectorSubstraction(ITripleExpression first, ITripleExpression last) : base(first, last)
		{
		}
		public ValueTriple Calculate()
		{
			// Evaluates first, then last; for example, (5,2,1) minus (1,2,3) gives (4,0,-2).
			ValueTriple v1 = this.first.Calculate();
			ValueTriple v2 = this.last.Calculate();
			return new ValueTriple
			{
				X = v1.X - v2.X,
				Y = v1.Y - v2.Y,
				Z = v1.Z - v2.Z
			};
		}
		public string StringExpression
		{
			get
			{
				// The outer parentheses keep the subtraction grouped when this string is embedded
				// in a larger expression.
				return "(" + this.first.StringExpression + "-" + this.last.StringExpression + ")";
			}
		}
		public ITripleExpression BasicSimplify()
		{
			return new Vector3D(this.ExpressionX.BasicSimplify(), this.ExpressionY.BasicSimplify(), this.ExpressionZ.BasicSimplify());
		}
	}
}
