/*
 * Abstract bases for expression-tree operator nodes in linear algebra. Five classes each hold one
 * to three operand expressions (matrix, vector, scalar) and a settable priority, and pass
 * constancy checks, conversion, equality and variable collection down to those operands. Three
 * more classes extend matrix operator bases for operations whose result is itself a matrix. Each
 * subclass supplies the result's size and its element expressions, and row and column extraction,
 * numeric calculation and simplification are all built from that element matrix. Indices are in
 * [x, y] order throughout: x picks the column in 0..LengthX-1 and y picks the row in 0..LengthY-1.
 */
using System;
using System.Text;
using jalritra.Lib.MathLib.Scalar.Matrix;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// Base for operators that combine one matrix and one vector operand; subclasses add the
    /// operation and this class manages the operands.
    /// </summary>
    public abstract class MatrixVectorOperator
    {
        /// <summary>
        /// Operand fields are protected and passed by ref to the conversion maps, so ConvertChilds
        /// can replace them in place with converted expressions.
        /// </summary>
        protected IMatrixExpression matrix;
        protected IVectorExpression vector;

        /// <summary>
        /// Defaults to 0 until set through Priority; this class stores the value but never reads
        /// it.
        /// </summary>
        private int priority;

        /// <summary>
        /// Operands are stored as given, without checks; a null operand shows up later as a
        /// NullReferenceException in IsConstant, IsEqualTo or CollectVariables.
        /// </summary>
        protected MatrixVectorOperator(IMatrixExpression matrix, IVectorExpression vector)
        {
            this.matrix = matrix;
            this.vector = vector;
        }

        public IMatrixExpression MatrixExpression
        {
            get
            {
                return matrix;
            }
            set
            {
                matrix = value;
            }
        }

        public IVectorExpression VectorExpression
        {
            get
            {
                return vector;
            }
            set
            {
                vector = value;
            }
        }

        public int Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }

        public bool IsConstant
        {
            get
            {
                // True only when both operands are constant; && short-circuits, so the matrix is
                // not queried when the vector is not constant.
                return vector.IsConstant && matrix.IsConstant;
            }
        }

        /// <summary>
        /// Returns false here; subclasses may override it to mark themselves as entities.
        /// </summary>
        public virtual bool IsEntity
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// conversionType is passed unchanged to both maps, and the matrix is converted before the
        /// vector.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            MatrixConversionMap.Convert(ref matrix, conversionType);
            VectorConversionMap.Convert(ref vector, conversionType);
        }

        /// <summary>
        /// exp must not be null, since GetType is called on it. The runtime types must match
        /// exactly, so two different subclasses with equal operands are never equal. After that
        /// check the cast cannot fail, and the test reduces to comparing matching operands
        /// pairwise.
        /// </summary>
        public virtual bool IsEqualTo(jalritra.Lib.MathLib.Core.IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                MatrixVectorOperator op = exp as MatrixVectorOperator;

                if (op.matrix.IsEqualTo(matrix) && op.vector.IsEqualTo(vector))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Passes vars and deep unchanged to the matrix and then the vector; what deep controls is
        /// left to the operands.
        /// </summary>
        public void CollectVariables(jalritra.Lib.MathLib.Core.VariableManager vars, bool deep)
        {
            matrix.CollectVariables(vars, deep);
            vector.CollectVariables(vars, deep);
        }
    }

    /// <summary>
    /// Same pattern as MatrixVectorOperator with a third, scalar operand; all three operands take
    /// part in IsConstant, ConvertChilds, IsEqualTo and CollectVariables.
    /// </summary>
    public abstract class ScalarMatrixVectorOperator
    {
        protected IMatrixExpression matrix;
        protected IVectorExpression vector;
        protected IScalarExpression scalar;

        private int priority;

        protected ScalarMatrixVectorOperator(IMatrixExpression matrix, IVectorExpression vector, IScalarExpression scalar)
        {
            this.matrix = matrix;
            this.vector = vector;
            this.scalar = scalar;
        }

        public IMatrixExpression MatrixExpression
        {
            get
            {
                return matrix;
            }
            set
            {
                matrix = value;
            }
        }

        public IVectorExpression VectorExpression
        {
            get
            {
                return vector;
            }
            set
            {
                vector = value;
            }
        }

        public IScalarExpression ScalarExpression
        {
            get
            {
                return scalar;
            }
            set
            {
                scalar = value;
            }
        }

        public int Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }

        public bool IsConstant
        {
            get
            {
                // Operands are checked in the order vector, matrix, scalar, and evaluation stops
                // at the first non-constant one.
                return vector.IsConstant && matrix.IsConstant && scalar.IsConstant;
            }
        }

        public virtual bool IsEntity
        {
            get
            {
                return false;
            }
        }

        public void ConvertChilds(string conversionType)
        {
            MatrixConversionMap.Convert(ref matrix, conversionType);
            VectorConversionMap.Convert(ref vector, conversionType);
            // Each of the three maps may replace its field; the scalar is converted last.
            ScalarConversionMap.Convert(ref scalar, conversionType);
        }

        public virtual bool IsEqualTo(jalritra.Lib.MathLib.Core.IExpression exp)
        {
            // Same exact-type rule as above: two different subclasses holding identical matrix,
            // vector and scalar still compare unequal.
            if (exp.GetType() == this.GetType())
            {
                ScalarMatrixVectorOperator op = exp as ScalarMatrixVectorOperator;

                if (op.matrix.IsEqualTo(matrix) && op.vector.IsEqualTo(vector) && op.scalar.IsEqualTo(scalar))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Variables are gathered from the matrix, vector and scalar, in that order.
        /// </summary>
        public void CollectVariables(jalritra.Lib.MathLib.Core.VariableManager vars, bool deep)
        {
            matrix.CollectVariables(vars, deep);
            vector.CollectVariables(vars, deep);
            scalar.CollectVariables(vars, deep);
        }
    }

    /// <summary>
    /// Base for operators over two vectors. Equality compares the operands in order.
    /// </summary>
    public abstract class BiVectorOperator
    {
        /// <summary>
        /// first is the left operand, exposed as PreExpression; last is the right operand, exposed
        /// as AfterExpression.
        /// </summary>
        protected IVectorExpression first;
        protected IVectorExpression last;

        private int priority;

        protected BiVectorOperator(IVectorExpression first, IVectorExpression last)
        {
            this.first = first;
            this.last = last;
        }

        public IVectorExpression PreExpression
        {
            get
            {
                return first;
            }
            set
            {
                first = value;
            }
        }

        public IVectorExpression AfterExpression
        {
            get
            {
                return last;
            }
            set
            {
                last = value;
            }
        }

        public int Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }

        public bool IsConstant
        {
            get
            {
                return first.IsConstant && last.IsConstant;
            }
        }

        public virtual bool IsEntity
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both operands go through the same vector map, the left operand first.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            VectorConversionMap.Convert(ref first, conversionType);
            VectorConversionMap.Convert(ref last, conversionType);
        }

        public virtual bool IsEqualTo(jalritra.Lib.MathLib.Core.IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                BiVectorOperator op = exp as BiVectorOperator;

                // Operands are compared in order, since the operation need not commute.
                if (op.first.IsEqualTo(first) && op.last.IsEqualTo(last))
                    return true;
            }
            return false;
        }

        public void CollectVariables(jalritra.Lib.MathLib.Core.VariableManager vars, bool deep)
        {
            first.CollectVariables(vars, deep);
            last.CollectVariables(vars, deep);
        }
    }

    /// <summary>
    /// Base for operators on a single vector operand; constancy, equality and variable collection
    /// all reduce to those of sub.
    /// </summary>
    public abstract class SingleVectorOperator
    {
        protected IVectorExpression sub;

        private int priority;

        protected SingleVectorOperator(IVectorExpression sub)
        {
            this.sub = sub;
        }

        public IVectorExpression SubExpression
        {
            get
            {
                return sub;
            }
            set
            {
                sub = value;
            }
        }

        public int Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }

        public bool IsConstant
        {
            get
            {
                // The operator is constant exactly when its operand is.
                return sub.IsConstant;
            }
        }

        public virtual bool IsEntity
        {
            get
            {
                return false;
            }
        }

        public void ConvertChilds(string conversionType)
        {
            VectorConversionMap.Convert(ref sub, conversionType);
        }

        /// <summary>
        /// For example, two instances of one subclass that wrap equal vectors are equal. Instances
        /// of two different subclasses that wrap the same vector are not.
        /// </summary>
        public virtual bool IsEqualTo(jalritra.Lib.MathLib.Core.IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                SingleVectorOperator op = exp as SingleVectorOperator;

                if (op.sub.IsEqualTo(sub))
                    return true;
            }
            return false;
        }

        public void CollectVariables(jalritra.Lib.MathLib.Core.VariableManager vars, bool deep)
        {
            sub.CollectVariables(vars, deep);
        }
    }

    /// <summary>
    /// Base for operators that pair a vector with a scalar; both operands feed IsConstant,
    /// ConvertChilds, IsEqualTo and CollectVariables.
    /// </summary>
    public abstract class ScalarVectorOperator
    {
        protected IVectorExpression vector;
        protected IScalarExpression scalar;

        private int priority;

        protected ScalarVectorOperator(IVectorExpression vector, IScalarExpression scalar)
        {
            this.vector = vector;
            this.scalar = scalar;
        }

        public IVectorExpression VectorExpression
        {
            get
            {
                return vector;
            }
            set
            {
                vector = value;
            }
        }

        public IScalarExpression ScalarExpression
        {
            get
            {
                return scalar;
            }
            set
            {
                scalar = value;
            }
        }

        public int Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }

        public bool IsConstant
        {
            get
            {
                return vector.IsConstant && scalar.IsConstant;
            }
        }

        public virtual bool IsEntity
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The vector is converted before the scalar, and either field may be replaced.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            VectorConversionMap.Convert(ref vector, conversionType);
            ScalarConversionMap.Convert(ref scalar, conversionType);
        }

        public virtual bool IsEqualTo(jalritra.Lib.MathLib.Core.IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ScalarVectorOperator op = exp as ScalarVectorOperator;

                if (op.vector.IsEqualTo(vector) && op.scalar.IsEqualTo(scalar))
                    return true;
            }
            return false;
        }

        public void CollectVariables(jalritra.Lib.MathLib.Core.VariableManager vars, bool deep)
        {
            vector.CollectVariables(vars, deep);
            scalar.CollectVariables(vars, deep);
        }
    }

    /// <summary>
    /// Adds matrix-valued results to BiMatrixOperator, whose constructor receives both matrix
    /// operands. Subclasses provide LengthX, LengthY and ExpressionMatrix, and every other member
    /// here is computed from ExpressionMatrix.
    /// </summary>
    public abstract class BiMatrixToMatrixOperator : BiMatrixOperator
    {
        /// <summary>
        /// Number of columns in the result, which is the range of the x index.
        /// </summary>
        public abstract int LengthX
        {
            get;
        }

        /// <summary>
        /// Number of rows in the result, which is the range of the y index.
        /// </summary>
        public abstract int LengthY
        {
            get;
        }

        public abstract ScalarMatrix ExpressionMatrix
        {
            get;
        }

        protected BiMatrixToMatrixOperator(IMatrixExpression first, IMatrixExpression last)
            : base(first, last)
        {

        }

        /// <summary>
        /// Fixes y and walks x across LengthX. For example, with LengthX 3, GetRowVector(1) returns
        /// [m[0,1], m[1,1], m[2,1]]. ExpressionMatrix is read once into mat, so its getter is not
        /// called inside the loop.
        /// </summary>
        public virtual IVectorExpression GetRowVector(int y)
        {
            ScalarMatrix mat = ExpressionMatrix;

            IScalarExpression[] vector = new IScalarExpression[LengthX];

            for (int x = 0; x < LengthX; x++)
                vector[x] = mat[x, y];

            return new ScalarVector(vector);
        }

        /// <summary>
        /// Fixes x and walks y across LengthY. For example, with LengthY 2, GetColumnVector(2)
        /// returns [m[2,0], m[2,1]].
        /// </summary>
        public virtual IVectorExpression GetColumnVector(int x)
        {
            ScalarMatrix mat = ExpressionMatrix;

            IScalarExpression[] vector = new IScalarExpression[LengthY];

            for (int y = 0; y < LengthY; y++)
                vector[y] = mat[x, y];

            return new ScalarVector(vector);
        }

        /// <summary>
        /// Numeric evaluation is handed entirely to the ScalarMatrix of element expressions.
        /// </summary>
        public virtual ValueMatrix Calculate()
        {
            return ExpressionMatrix.Calculate();
        }

        /// <summary>
        /// Simplifies each element into a new ScalarMatrix sized by mat's own LengthX and LengthY.
        /// The result is a plain matrix of simplified elements, not an instance of this operator.
        /// </summary>
        public IMatrixExpression BasicSimplify()
        {
            ScalarMatrix mat = ExpressionMatrix;

            IScalarExpression[,] newExp = new IScalarExpression[mat.LengthX,mat.LengthY];

            for(int x=0;x<mat.LengthX;x++)
                for (int y = 0; y < mat.LengthY; y++)
                    newExp[x,y] = mat[x,y].BasicSimplify();

            return new ScalarMatrix(newExp);
        }
    }

    /// <summary>
    /// Variant with a single matrix operand: subclasses define each result element through the
    /// indexer, and ExpressionMatrix is assembled from it.
    /// </summary>
    public abstract class SingleMatrixToMatrixOperator : SingleMatrixOperator
    {
        public abstract int LengthX
        {
            get;
        }

        public abstract int LengthY
        {
            get;
        }

        /// <summary>
        /// Element (x, y) of the result, built from the operand on each access.
        /// </summary>
        public abstract IScalarExpression this[int x, int y]
        {
            get;
        }

        /// <summary>
        /// The result expanded from the indexer into a LengthX by LengthY matrix.
        /// </summary>
        public virtual ScalarMatrix ExpressionMatrix
        {
            get
            {
                // For a 2 by 3 result, the indexer runs six times, with x in 0..1 and y in 0..2.
                // Each read of this property builds a new matrix.
                IScalarExpression[,] elements = new IScalarExpression[LengthX, LengthY];

                for (int x = 0; x < LengthX; x++)
                    for (int y = 0; y < LengthY; y++)
                        elements[x, y] = this[x, y];

                return new ScalarMatrix(elements);
            }
        }

        protected SingleMatrixToMatrixOperator(IMatrixExpression sub)
            : base(sub)
        {

        }

        /// <summary>
        /// Reading ExpressionMatrix builds the whole LengthX by LengthY matrix through the indexer
        /// before one row is copied out, so every call pays for every element.
        /// </summary>
        public virtual IVectorExpression GetRowVector(int y)
        {
            ScalarMatrix mat = ExpressionMatrix;

            IScalarExpression[] vector = new IScalarExpression[LengthX];

            for (int x = 0; x < LengthX; x++)
                vector[x] = mat[x, y];

            return new ScalarVector(vector);
        }

        /// <summary>
        /// Like GetRowVector, this expands the full matrix and then copies column x across y in
        /// 0..LengthY-1.
        /// </summary>
        public virtual IVectorExpression GetColumnVector(int x)
        {
            ScalarMatrix mat = ExpressionMatrix;

            IScalarExpression[] vector = new IScalarExpression[LengthY];

            for (int y = 0; y < LengthY; y++)
                vector[y] = mat[x, y];

            return new ScalarVector(vector);
        }

        /// <summary>
        /// Evaluates by expanding every element through the indexer and calculating the resulting
        /// ScalarMatrix.
        /// </summary>
        public virtual ValueMatrix Calculate()
        {
            return ExpressionMatrix.Calculate();
        }

        /// <summary>
        /// Expands the matrix through the indexer once, then simplifies each element into a new
        /// ScalarMatrix.
        /// </summary>
        public IMatrixExpression BasicSimplify()
        {
            ScalarMatrix mat = ExpressionMatrix;

            IScalarExpression[,] newExp = new IScalarExpression[mat.LengthX, mat.LengthY];

            for (int x = 0; x < mat.LengthX; x++)
                for (int y = 0; y < mat.LengthY; y++)
                    newExp[x, y] = mat[x, y].BasicSimplify();

            return new ScalarMatrix(newExp);
        }
    }

    /// <summary>
    /// Variant for a matrix combined with a scalar, both passed to ScalarMatrixOperator's
    /// constructor; as in BiMatrixToMatrixOperator, subclasses supply ExpressionMatrix directly.
    /// </summary>
    public abstract class ScalarMatrixToMatrixOperator : ScalarMatrixOperator
    {
        public abstract int LengthX
        {
            get;
        }

        public abstract int LengthY
        {
            get;
        }

        public abstract ScalarMatrix ExpressionMatrix
        {
            get;
        }

        protected ScalarMatrixToMatrixOperator(IMatrixExpression matrix, IScalarExpression scalar)
            : base(matrix, scalar)
        {

        }

        /// <summary>
        /// Copies row y, walking x across LengthX, from a single read of ExpressionMatrix.
        /// </summary>
        public virtual IVectorExpression GetRowVector(int y)
        {
            ScalarMatrix mat = ExpressionMatrix;

            IScalarExpression[] vector = new IScalarExpression[LengthX];

            for (int x = 0; x < LengthX; x++)
                vector[x] = mat[x, y];

            return new ScalarVector(vector);
        }

        /// <summary>
        /// Copies column x, walking y across LengthY, from a single read of ExpressionMatrix.
        /// </summary>
        public virtual IVectorExpression GetColumnVector(int x)
        {
            ScalarMatrix mat = ExpressionMatrix;

            IScalarExpression[] vector = new IScalarExpression[LengthY];

            for (int y = 0; y < LengthY; y++)
                vector[y] = mat[x, y];

            return new ScalarVector(vector);
        }

        /// <summary>
        /// Numeric evaluation is delegated to the element matrix that the subclass provides.
        /// </summary>
        public virtual ValueMatrix Calculate()
        {
            return ExpressionMatrix.Calculate();
        }

        /// <summary>
        /// Builds a new ScalarMatrix of individually simplified elements, so the operator node
        /// itself does not appear in the result.
        /// </summary>
        public IMatrixExpression BasicSimplify()
        {
            ScalarMatrix mat = ExpressionMatrix;

            IScalarExpression[,] newExp = new IScalarExpression[mat.LengthX, mat.LengthY];

            for (int x = 0; x < mat.LengthX; x++)
                for (int y = 0; y < mat.LengthY; y++)
                    newExp[x, y] = mat[x, y].BasicSimplify();

            return new ScalarMatrix(newExp);
        }
    }
}
