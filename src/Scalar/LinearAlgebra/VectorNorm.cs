using jalritra.Lib.MathLib.Parsing;
using jalritra.Lib.MathLib.Exceptions;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// Represents a norm (length) of a vector. The length is calculated by the cartesic coordinates
    /// using the formula sqrt(x^2 + y^2 + z^2)
    /// </summary>
    [ParsingObject(ParsingObjectType.Function, 100, Character = "VectorNorm")]
    public class VectorNorm : SingleVectorOperator, IScalarExpression
    {
        /// <summary>
        /// Initializes a new VectorNorm operator with the specified vector.
        ///  sqrt(v[0]^2 + v[1]^2 + ... + v[n]^2)
        /// </summary>
        /// <param name="sub">The vector</param>
        public VectorNorm(IVectorExpression sub)
            : base(sub)
        {
            
        }

        

        #region IScalarExpression Members

        /// <summary>
        /// Returns the scalar expression of this calculation.
        /// </summary>
        public IScalarExpression ExpressionScalar
        {
            // Builds sub[0]^2 + sub[1]^2 + ... then takes the square root; for (3, 4) this is
            // sqrt(9 + 16) = 5.
            get 
            {
                // Indexes element 0 unconditionally, so an empty vector fails here.
                IScalarExpression res = new ScalarRaiseToPower(this.sub[0], ScalarExpressionValue.Two);
                for (int i = 1; i < sub.Length;i++)
                {
                    res = new ScalarAddition(res, new ScalarRaiseToPower(sub[i], ScalarExpressionValue.Two));
                }
                // A fresh tree is built on every access; Calculate and BasicSimplify each rebuild
                // it.
                return new ScalarRoot(res, ScalarExpressionValue.Two);
            }
        }

        public double Calculate()
        {
            return this.ExpressionScalar.Calculate();
        }

        /// <summary>
        /// A string representation of expression. This value can be parsed by
        /// among of jalritra.MathLib.jalritra.MathLib.Parsing.ScriptInterpreter
        /// </summary>
        public string StringExpression
        {
            get { return "VectorNorm(" + this.sub.StringExpression + ")"; }
        }

        public IScalarExpression BasicSimplify()
        {
            return this.ExpressionScalar.BasicSimplify();
        }

        /// <summary>
        /// Differentiation is not supported for this operator and always throws.
        /// </summary>
        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            throw new ExpressionException();
        }

        #endregion
    }
}
