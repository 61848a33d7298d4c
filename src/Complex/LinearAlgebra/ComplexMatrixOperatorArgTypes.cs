/*
 * Abstract operand holders for complex-matrix operators, each storing its operands in protected
 * fields and implementing the shared expression bookkeeping over them. IsConstant ANDs the
 * operands' flags. ConvertChilds passes each operand field by reference to its type's conversion
 * map, so the field can be replaced. IsEqualTo demands the exact same runtime type and then
 * operand-wise equality in a fixed pairing. CollectVariables forwards to each operand with the
 * same deep flag, Priority is plain stored state starting at 0, and IsEntity is false unless
 * overridden.
 */
using System;
using System.Text;
using jalritra.Lib.MathLib.Complex;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    /// <summary>
    /// Holder for operators with one complex matrix operand, sub.
    /// </summary>
    public abstract class SingleComplexMatrixOperator
    {
        #region Member
        //Var
        protected IComplexMatrixExpression sub;
        #endregion

        #region Init/Dispose
        protected SingleComplexMatrixOperator(IComplexMatrixExpression sub)
        {
            this.sub = sub;
        }
        #endregion

        #region ExpressionInfo Methods
        /// <summary>
        /// Reads and replaces sub directly; whatever is set here is what later IsConstant,
        /// conversion, comparison and variable collection work on.
        /// </summary>
        public IComplexMatrixExpression SubExpression { get { return sub; } set { sub = value; } }
        /// <summary>
        /// Stored only, and nothing in these holders reads it; it starts at 0.
        /// </summary>
        public int Priority { get { return priority; } set { priority = value; } }
        /// <summary>
        /// Constant exactly when sub is constant.
        /// </summary>
        public bool IsConstant { get { return sub.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        /// <summary>
        /// The field is passed by ref, so ComplexMatrixConversionMap can put a different expression
        /// into sub; SubExpression then returns the converted one.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            ComplexMatrixConversionMap.Convert(ref sub, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Equal only to an object of the very same runtime type whose sub is equal, so a subclass
        /// of a concrete operator never matches its parent. Once the types match, the as-cast
        /// cannot give null, because that type derives from this class. A null exp throws at
        /// GetType.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                SingleComplexMatrixOperator COp = exp as SingleComplexMatrixOperator;
                // The other object's operand is the receiver here, so its IsEqualTo implementation
                // decides the result.
                if (COp.sub.IsEqualTo(sub))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VariableManger Methods
        /// <summary>
        /// Forwards vars and deep unchanged to the operand, which does the collecting.
        /// </summary>
        public void CollectVariables(VariableManager vars, bool deep)
        {
            sub.CollectVariables(vars, deep);
        }

        #endregion
    }


    /// <summary>
    /// Holder for operators with a complex matrix operand and a scalar expression operand.
    /// </summary>
    public abstract class ScalarComplexMatrixOperator
    {
        #region Member
        //Var
        protected IComplexMatrixExpression matrix;
        protected IScalarExpression scalar;
        #endregion

        #region Init/Dispose
        protected ScalarComplexMatrixOperator(IComplexMatrixExpression matrix, IScalarExpression scalar)
        {
            this.matrix = matrix;
            this.scalar = scalar;
        }
        #endregion

        #region ExpressionInfo Methods
        public IComplexMatrixExpression ComplexMatrixExpression { get { return matrix; } set { matrix = value; } }
        public IScalarExpression ScalarExpression { get { return scalar; } set { scalar = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        /// <summary>
        /// Constant only when both operands are; the &amp;&amp; stops at the matrix when it is not
        /// constant.
        /// </summary>
        public bool IsConstant { get { return matrix.IsConstant && scalar.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        /// <summary>
        /// Converts the matrix and then the scalar, each through its own type's map and by ref, so
        /// either field may be replaced.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            ComplexMatrixConversionMap.Convert(ref matrix, conversionType);
            ScalarConversionMap.Convert(ref scalar, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Same exact-type rule, then matrix against matrix and scalar against scalar; operands are
        /// never compared crosswise.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ScalarComplexMatrixOperator COp = exp as ScalarComplexMatrixOperator;
                if (COp.matrix.IsEqualTo(matrix) && COp.scalar.IsEqualTo(scalar))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VariableManger Methods
        public void CollectVariables(VariableManager vars, bool deep)
        {
            // Matrix variables are visited before scalar ones.
            matrix.CollectVariables(vars, deep);
            scalar.CollectVariables(vars, deep);
        }

        #endregion
    }

    /// <summary>
    /// Holder for operators with a complex matrix operand and one complex expression operand.
    /// </summary>
    public abstract class ComplexComplexMatrixOperator
    {
        #region Member
        //Var
        protected IComplexMatrixExpression matrix;
        protected IComplexExpression complex;
        #endregion

        #region Init/Dispose
        protected ComplexComplexMatrixOperator(IComplexMatrixExpression matrix, IComplexExpression complex)
        {
            this.matrix = matrix;
            this.complex = complex;
        }
        #endregion

        #region ExpressionInfo Methods
        public IComplexMatrixExpression ComplexMatrixExpression { get { return matrix; } set { matrix = value; } }
        public IComplexExpression ComplexExpression { get { return complex; } set { complex = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        public bool IsConstant { get { return matrix.IsConstant && complex.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        /// <summary>
        /// The matrix goes through ComplexMatrixConversionMap and the complex through
        /// ComplexConversionMap, each by ref.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            ComplexMatrixConversionMap.Convert(ref matrix, conversionType);
            ComplexConversionMap.Convert(ref complex, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Type match first, then the matrix and the complex each against their counterpart.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ComplexComplexMatrixOperator COp = exp as ComplexComplexMatrixOperator;
                if (COp.matrix.IsEqualTo(matrix) && COp.complex.IsEqualTo(complex))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VariableManger Methods
        public void CollectVariables(VariableManager vars, bool deep)
        {
            matrix.CollectVariables(vars, deep);
            complex.CollectVariables(vars, deep);
        }

        #endregion
    }

    /// <summary>
    /// Holder with three operands: a complex matrix, a scalar and a complex expression.
    /// </summary>
    public abstract class ScalarComplexComplexMatrixOperator
    {
        #region Member
        //Var
        protected IComplexMatrixExpression matrix;
        protected IComplexExpression complex;
        protected IScalarExpression scalar;
        #endregion

        #region Init/Dispose
        /// <summary>
        /// The parameters come as matrix, scalar, complex, while the fields are set in matrix,
        /// complex, scalar order; callers must pass the scalar second.
        /// </summary>
        protected ScalarComplexComplexMatrixOperator(IComplexMatrixExpression matrix, IScalarExpression scalar, IComplexExpression complex)
        {
            this.matrix = matrix;
            this.complex = complex;
            this.scalar = scalar;
        }
        #endregion

        #region ExpressionInfo Methods
        public IComplexMatrixExpression ComplexMatrixExpression { get { return matrix; } set { matrix = value; } }
        public IComplexExpression ComplexExpression { get { return complex; } set { complex = value; } }
        public IScalarExpression ScalarExpression { get { return scalar; } set { scalar = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        /// <summary>
        /// All three must be constant, checked matrix, scalar, complex and stopping at the first
        /// false.
        /// </summary>
        public bool IsConstant { get { return matrix.IsConstant && scalar.IsConstant && complex.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        /// <summary>
        /// Converts matrix, complex, then scalar, each field by ref through its own map.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            ComplexMatrixConversionMap.Convert(ref matrix, conversionType);
            ComplexConversionMap.Convert(ref complex, conversionType);
            ScalarConversionMap.Convert(ref scalar, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Exact type match, then all three operands pairwise.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ScalarComplexComplexMatrixOperator COp = exp as ScalarComplexComplexMatrixOperator;
                if (COp.matrix.IsEqualTo(matrix) && COp.scalar.IsEqualTo(scalar) && COp.complex.IsEqualTo(complex))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VariableManger Methods
        /// <summary>
        /// Visits matrix, complex, then scalar.
        /// </summary>
        public void CollectVariables(VariableManager vars, bool deep)
        {
            matrix.CollectVariables(vars, deep);
            complex.CollectVariables(vars, deep);
            scalar.CollectVariables(vars, deep);
        }
        #endregion
    }

    /// <summary>
    /// Holder for operators taking a complex matrix and a complex vector, and the base of both the
    /// matrix-result and the vector-result matrix-vector operators.
    /// </summary>
    public abstract class ComplexMatrixComplexVectorOperator
    {
        #region Member
        //Var
        protected IComplexMatrixExpression matrix;
        protected IComplexVectorExpression vector;
        #endregion

        #region Init/Dispose
        protected ComplexMatrixComplexVectorOperator(IComplexMatrixExpression matrix, IComplexVectorExpression vector)
        {
            this.matrix = matrix;
            this.vector = vector;
        }
        #endregion

        #region ExpressionInfo Methods
        public IComplexMatrixExpression ComplexMatrixExpression { get { return matrix; } set { matrix = value; } }
        public IComplexVectorExpression ComplexVectorExpression { get { return vector; } set { vector = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        /// <summary>
        /// Checks the vector before the matrix; both must be constant.
        /// </summary>
        public bool IsConstant { get { return vector.IsConstant && matrix.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        /// <summary>
        /// The matrix goes through ComplexMatrixConversionMap and the vector through
        /// ComplexVectorConversionMap, each field by ref.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            ComplexMatrixConversionMap.Convert(ref matrix, conversionType);
            ComplexVectorConversionMap.Convert(ref vector, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Exact type, then matrix with matrix and vector with vector; the two operands have
        /// different types, so no swapped pairing is tried.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ComplexMatrixComplexVectorOperator COp = exp as ComplexMatrixComplexVectorOperator;
                if (COp.matrix.IsEqualTo(matrix) && COp.vector.IsEqualTo(vector))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VariableManger Methods
        /// <summary>
        /// Visits the matrix, then the vector.
        /// </summary>
        public void CollectVariables(VariableManager vars, bool deep)
        {
            matrix.CollectVariables(vars, deep);
            vector.CollectVariables(vars, deep);
        }
        #endregion
    }
}
