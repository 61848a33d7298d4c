/*
 * Two abstract bases for operators that map one or two complex vectors to a complex vector. A
 * derived class supplies Length and ExpressionVector, which is the result as a ComplexVector of
 * entry expressions. ToMatrix, Calculate and BasicSimplify all start from ExpressionVector,
 * reading it afresh on each call.
 */
using jalritra.Lib.MathLib.Complex;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class BiComplexVectorToComplexVectorOperator :
        BiComplexVectorOperator
    {
        protected BiComplexVectorToComplexVectorOperator(IComplexVectorExpression first, IComplexVectorExpression last)
            : base(first, last)
        {
        }

        #region ComplexMatrix Methods
        public abstract ComplexVector ExpressionVector { get; }
        public abstract int Length { get; }
        /// <summary>
        /// Places ExpressionVector as the single vector of a new ComplexMatrix, so the result can
        /// stand where a matrix expression is required.
        /// </summary>
        public virtual IComplexMatrixExpression ToMatrix()
        {
            IComplexVectorExpression[] vectors = new IComplexVectorExpression[1];
            vectors[0] = ExpressionVector;
            return new ComplexMatrix(vectors);
        }

        public virtual ValueComplexVector Calculate()
        {
            return ExpressionVector.Calculate();
        }
        /// <summary>
        /// Reads ExpressionVector once and returns a new vector of its entries, each simplified on
        /// its own. The size comes from vector.Length, not from the abstract Length, and an empty
        /// vector gives an empty result.
        /// </summary>
        public virtual IComplexVectorExpression BasicSimplify()
        {
            Complex.ComplexVector vector = ExpressionVector;
            Complex.IComplexExpression[] erg = new Complex.IComplexExpression[vector.Length];
            for (int i = 0; i < vector.Length; i++)
            {
                erg[i] = vector[i].BasicSimplify();
            }
            return new ComplexVector(erg);
        }
        #endregion
    }

    public abstract class SingleComplexVectorToComplexVectorOperator :
        SingleComplexVectorOperator
    {
        protected SingleComplexVectorToComplexVectorOperator(IComplexVectorExpression sub)
            : base(sub)
        {
        }

        #region ComplexMatrix Methods
        public abstract ComplexVector ExpressionVector { get; }
        public abstract int Length { get; }
        /// <summary>
        /// Same one-vector matrix wrapping, for the single-operand case.
        /// </summary>
        public virtual IComplexMatrixExpression ToMatrix()
        {
            IComplexVectorExpression[] vectors = new IComplexVectorExpression[1];
            vectors[0] = ExpressionVector;
            return new ComplexMatrix(vectors);
        }

        public virtual ValueComplexVector Calculate()
        {
            return ExpressionVector.Calculate();
        }
        /// <summary>
        /// Entry-wise simplification into a new vector, as in the two-operand class.
        /// </summary>
        public virtual IComplexVectorExpression BasicSimplify()
        {
            Complex.ComplexVector vector = ExpressionVector;
            Complex.IComplexExpression[] erg = new Complex.IComplexExpression[vector.Length];
            for (int i = 0; i < vector.Length; i++)
            {
                erg[i] = vector[i].BasicSimplify();
            }
            return new ComplexVector(erg);
        }
        #endregion
    }

}
