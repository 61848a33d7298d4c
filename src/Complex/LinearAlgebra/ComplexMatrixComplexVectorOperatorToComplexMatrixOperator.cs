/*
 * Five abstract bases give operators whose result is a complex matrix the same matrix-facing
 * members, each on top of a different operand holder: matrix and vector, two matrices, one matrix,
 * matrix and scalar, or matrix and complex. A derived class supplies only LengthX, LengthY and
 * ExpressionMatrix, which is the result written as a ComplexMatrix of entry expressions. Row and
 * column extraction, numeric evaluation and entry-wise simplification all start from that
 * property. The five class bodies are identical, so a change to one has to be repeated in the
 * others to keep them alike.
 */
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Complex;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    /// <summary>
    /// Adds the matrix-result members to the holder of one complex matrix operand and one complex
    /// vector operand.
    /// </summary>
    public abstract class ComplexMatrixComplexVectorToComplexMatrixOperator :
        ComplexMatrixComplexVectorOperator
    {
        /// <summary>
        /// Only stores the two operands through the base constructor; no size check between the
        /// matrix and the vector happens here.
        /// </summary>
        protected ComplexMatrixComplexVectorToComplexMatrixOperator(IComplexMatrixExpression matrix, IComplexVectorExpression vector)
            : base(matrix, vector)
        {
        }

        #region ComplexMatrix Methods
        /// <summary>
        /// Width of the result, the number of x positions (first index). GetRowVector loops up to
        /// it while indexing ExpressionMatrix, so it must match that matrix's first dimension.
        /// </summary>
        public abstract int LengthX { get; }
        /// <summary>
        /// Height of the result, the number of y positions (second index), used as the loop bound
        /// by GetColumnVector.
        /// </summary>
        public abstract int LengthY { get; }
        /// <summary>
        /// The result as a matrix of entry expressions, indexed [x, y]; every other member in this
        /// class starts from it.
        /// </summary>
        public abstract ComplexMatrix ExpressionMatrix { get; }
        /// <summary>
        /// Returns row y as a new vector whose entry i is cm[i, y], for i from 0 to LengthX - 1.
        /// For a result 3 wide and 2 high, GetRowVector(1) gives [cm[0,1], cm[1,1], cm[2,1]]. The
        /// value of y is not checked here.
        /// </summary>
        public virtual IComplexVectorExpression GetRowVector(int y)
        {
            // The getter is read once per call and kept in cm, so a derived property that builds
            // its matrix on each read runs once rather than once per entry.
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthX];
            // The bound comes from LengthX, not from cm, which is why LengthX must agree with the
            // matrix.
            for (int i = 0; i < LengthX; i++)
            {
                erg[i] = cm[i, y];
            }
            return new ComplexVector(erg);
        }
        /// <summary>
        /// Returns column x as a new vector of LengthY entries, cm[x, 0] through cm[x, LengthY -
        /// 1]. In the 3-by-2 example, GetColumnVector(2) gives [cm[2,0], cm[2,1]].
        /// </summary>
        public virtual IComplexVectorExpression GetColumnVector(int x)
        {
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthY];
            for (int i = 0; i < LengthY; i++)
            {
                erg[i] = cm[x, i];
            }
            return new ComplexVector(erg);
        }
        /// <summary>
        /// Numeric evaluation is handed entirely to the ComplexMatrix from ExpressionMatrix, so a
        /// derived class only has to describe the result symbolically.
        /// </summary>
        public virtual ValueComplexMatrix Calculate()
        {
            return ExpressionMatrix.Calculate();
        }
        /// <summary>
        /// Builds a new matrix in which each entry of ExpressionMatrix has been passed through its
        /// own BasicSimplify. Unlike the other members, it is not virtual.
        /// </summary>
        public IComplexMatrixExpression BasicSimplify()
        {
            Complex.ComplexMatrix m = ExpressionMatrix;
            // Sized from the matrix itself (m.LengthX, m.LengthY) rather than from the abstract
            // LengthX and LengthY, so the copy takes its shape from the entries it holds.
            Complex.IComplexExpression[,] erg = new Complex.IComplexExpression[m.LengthX, m.LengthY];
            for (int i = 0; i < m.LengthX; i++)
            {
                for (int j = 0; j < m.LengthY; j++)
                {
                    // Entries are simplified one at a time; nothing here combines neighbouring
                    // entries or looks at the operator type.
                    erg[i, j] = m[i, j].BasicSimplify();
                }
            }
            return new ComplexMatrix(erg);
        }
        #endregion
    }


    /// <summary>
    /// The same matrix-result members, for operators with two complex matrix operands held as first
    /// and last by BiComplexMatrixOperator.
    /// </summary>
    public abstract class BiComplexMatrixToComplexMatrixOperator :
        BiComplexMatrixOperator
    {
        protected BiComplexMatrixToComplexMatrixOperator(IComplexMatrixExpression first, IComplexMatrixExpression last)
            : base(first, last)
        {
        }

        #region ComplexMatrix Methods
        public abstract int LengthX { get; }
        public abstract int LengthY { get; }
        public abstract ComplexMatrix ExpressionMatrix { get; }
        /// <summary>
        /// Row y is built the same way as in the matrix-vector class: LengthX entries cm[i, y],
        /// read from one fetch of ExpressionMatrix.
        /// </summary>
        public virtual IComplexVectorExpression GetRowVector(int y)
        {
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthX];
            for (int i = 0; i < LengthX; i++)
            {
                erg[i] = cm[i, y];
            }
            return new ComplexVector(erg);
        }
        /// <summary>
        /// Column x: LengthY entries cm[x, i].
        /// </summary>
        public virtual IComplexVectorExpression GetColumnVector(int x)
        {
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthY];
            for (int i = 0; i < LengthY; i++)
            {
                erg[i] = cm[x, i];
            }
            return new ComplexVector(erg);
        }
        public virtual ValueComplexMatrix Calculate()
        {
            return ExpressionMatrix.Calculate();
        }

        /// <summary>
        /// Entry-wise simplification into a new ComplexMatrix sized from ExpressionMatrix itself.
        /// </summary>
        public IComplexMatrixExpression BasicSimplify()
        {
            Complex.ComplexMatrix m = ExpressionMatrix;
            Complex.IComplexExpression[,] erg = new Complex.IComplexExpression[m.LengthX, m.LengthY];
            for (int i = 0; i < m.LengthX; i++)
            {
                for (int j = 0; j < m.LengthY; j++)
                {
                    erg[i, j] = m[i, j].BasicSimplify();
                }
            }
            return new ComplexMatrix(erg);
        }
        #endregion
    }

    /// <summary>
    /// The matrix-result members for operators with a single complex matrix operand, sub.
    /// </summary>
    public abstract class SingleComplexMatrixToComplexMatrixOperator :
        SingleComplexMatrixOperator
    {
        protected SingleComplexMatrixToComplexMatrixOperator(IComplexMatrixExpression sub)
            : base(sub)
        {
        }

        #region ComplexMatrix Methods
        public abstract int LengthX { get; }
        public abstract int LengthY { get; }
        public abstract ComplexMatrix ExpressionMatrix { get; }
        /// <summary>
        /// Row y from LengthX entries cm[i, y]; LengthX must match the matrix width.
        /// </summary>
        public virtual IComplexVectorExpression GetRowVector(int y)
        {
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthX];
            for (int i = 0; i < LengthX; i++)
            {
                erg[i] = cm[i, y];
            }
            return new ComplexVector(erg);
        }
        public virtual IComplexVectorExpression GetColumnVector(int x)
        {
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthY];
            for (int i = 0; i < LengthY; i++)
            {
                erg[i] = cm[x, i];
            }
            return new ComplexVector(erg);
        }
        public virtual ValueComplexMatrix Calculate()
        {
            return ExpressionMatrix.Calculate();
        }
        /// <summary>
        /// Same entry-by-entry simplification into a new matrix.
        /// </summary>
        public IComplexMatrixExpression BasicSimplify()
        {
            Complex.ComplexMatrix m = ExpressionMatrix;
            Complex.IComplexExpression[,] erg = new Complex.IComplexExpression[m.LengthX, m.LengthY];
            for (int i = 0; i < m.LengthX; i++)
            {
                for (int j = 0; j < m.LengthY; j++)
                {
                    erg[i, j] = m[i, j].BasicSimplify();
                }
            }
            return new ComplexMatrix(erg);
        }
        #endregion
    }

    /// <summary>
    /// The matrix-result members for operators that combine a complex matrix with an
    /// IScalarExpression.
    /// </summary>
    public abstract class ScalarComplexMatrixToComplexMatrixOperator :
        ScalarComplexMatrixOperator
    {
        protected ScalarComplexMatrixToComplexMatrixOperator(IComplexMatrixExpression matrix, IScalarExpression scalar)
            : base(matrix, scalar)
        {
        }

        #region ComplexMatrix Methods
        public abstract int LengthX { get; }
        public abstract int LengthY { get; }
        public abstract ComplexMatrix ExpressionMatrix { get; }
        /// <summary>
        /// Row extraction as above; the scalar operand plays no part here, only ExpressionMatrix
        /// does.
        /// </summary>
        public virtual IComplexVectorExpression GetRowVector(int y)
        {
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthX];
            for (int i = 0; i < LengthX; i++)
            {
                erg[i] = cm[i, y];
            }
            return new ComplexVector(erg);
        }
        public virtual IComplexVectorExpression GetColumnVector(int x)
        {
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthY];
            for (int i = 0; i < LengthY; i++)
            {
                erg[i] = cm[x, i];
            }
            return new ComplexVector(erg);
        }
        public virtual ValueComplexMatrix Calculate()
        {
            return ExpressionMatrix.Calculate();
        }
        public IComplexMatrixExpression BasicSimplify()
        {
            Complex.ComplexMatrix m = ExpressionMatrix;
            Complex.IComplexExpression[,] erg = new Complex.IComplexExpression[m.LengthX, m.LengthY];
            for (int i = 0; i < m.LengthX; i++)
            {
                for (int j = 0; j < m.LengthY; j++)
                {
                    erg[i, j] = m[i, j].BasicSimplify();
                }
            }
            return new ComplexMatrix(erg);
        }
        #endregion
    }

    /// <summary>
    /// The matrix-result members for operators that combine a complex matrix with one complex
    /// expression.
    /// </summary>
    public abstract class ComplexComplexMatrixToComplexMatrixOperator :
        ComplexComplexMatrixOperator
    {
        protected ComplexComplexMatrixToComplexMatrixOperator(IComplexMatrixExpression matrix, IComplexExpression complex)
            : base(matrix, complex)
        {
        }

        #region ComplexMatrix Methods
        public abstract int LengthX { get; }
        public abstract int LengthY { get; }
        public abstract ComplexMatrix ExpressionMatrix { get; }
        /// <summary>
        /// Row y from LengthX entries cm[i, y].
        /// </summary>
        public virtual IComplexVectorExpression GetRowVector(int y)
        {
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthX];
            for (int i = 0; i < LengthX; i++)
            {
                erg[i] = cm[i, y];
            }
            return new ComplexVector(erg);
        }
        public virtual IComplexVectorExpression GetColumnVector(int x)
        {
            ComplexMatrix cm = ExpressionMatrix;
            IComplexExpression[] erg = new IComplexExpression[LengthY];
            for (int i = 0; i < LengthY; i++)
            {
                erg[i] = cm[x, i];
            }
            return new ComplexVector(erg);
        }
        public virtual ValueComplexMatrix Calculate()
        {
            return ExpressionMatrix.Calculate();
        }
        /// <summary>
        /// As in the other four classes, the simplified entries go into a new matrix rather than
        /// back into ExpressionMatrix.
        /// </summary>
        public IComplexMatrixExpression BasicSimplify()
        {
            Complex.ComplexMatrix m = ExpressionMatrix;
            Complex.IComplexExpression[,] erg = new Complex.IComplexExpression[m.LengthX, m.LengthY];
            for (int i = 0; i < m.LengthX; i++)
            {
                for (int j = 0; j < m.LengthY; j++)
                {
                    erg[i, j] = m[i, j].BasicSimplify();
                }
            }
            return new ComplexMatrix(erg);
        }
        #endregion
    }

}
