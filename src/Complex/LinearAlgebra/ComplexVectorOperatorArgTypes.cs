/*
 * Abstract operand holders for complex-vector operators, with the same structure as the matrix
 * holders. Operands sit in protected fields with setters that replace them, and IsConstant is the
 * AND of the operand flags. ConvertChilds passes each field by ref to its type's conversion map,
 * IsEqualTo requires the exact runtime type, and CollectVariables forwards to every operand. The
 * two-vector holder differs in one rule: its equality check also accepts the operands in swapped
 * order. Priority is stored and starts at 0, and IsEntity is false unless overridden.
 */
using System;
using System.Text;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Complex;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    /// <summary>
    /// Holder for operators with two complex vector operands, first and last;
    /// BiComplexVectorToComplexOperator and BiComplexVectorToComplexVectorOperator derive from it.
    /// </summary>
    public abstract class BiComplexVectorOperator
    {
        #region Member
        //Var
        protected IComplexVectorExpression first;
        protected IComplexVectorExpression last;
        #endregion

        #region Init/Dispose
        protected BiComplexVectorOperator(IComplexVectorExpression first, IComplexVectorExpression last)
        {
            this.first = first;
            this.last = last;
        }
        #endregion

        #region ExpressionInfo Methods
        /// <summary>
        /// Left operand; setting it replaces first for every later check, conversion and
        /// comparison.
        /// </summary>
        public IComplexVectorExpression PreExpression { get { return first; } set { first = value; } }
        /// <summary>
        /// Right operand, held in the last field.
        /// </summary>
        public IComplexVectorExpression AfterExpression { get { return last; } set { last = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        /// <summary>
        /// Both vectors must be constant; first is checked first.
        /// </summary>
        public bool IsConstant { get { return first.IsConstant && last.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        /// <summary>
        /// Each field is passed by ref to ComplexVectorConversionMap, so the map can replace first
        /// and last independently.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            ComplexVectorConversionMap.Convert(ref first, conversionType);
            ComplexVectorConversionMap.Convert(ref last, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Requires the same runtime type, then accepts either the straight pairing (first with
        /// first, last with last) or the crossed one. So for vectors a and b, an instance holding
        /// (b, a) compares equal to one holding (a, b). Derived classes can override this virtual
        /// method where operand order matters.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                BiComplexVectorOperator BinOp = exp as BiComplexVectorOperator;
                // The straight pairing is tried first, and the crossed one runs only if it fails.
                if ((BinOp.first.IsEqualTo(first) && BinOp.last.IsEqualTo(last)) || (BinOp.first.IsEqualTo(last) && BinOp.last.IsEqualTo(first)))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VariableManger Methods
        /// <summary>
        /// Visits first, then last, with the same deep flag.
        /// </summary>
        public void CollectVariables(VariableManager vars, bool deep)
        {
            first.CollectVariables(vars, deep);
            last.CollectVariables(vars, deep);
        }

        #endregion
    }

    /// <summary>
    /// Holder for operators with one complex vector operand, sub.
    /// </summary>
    public abstract class SingleComplexVectorOperator
    {
        #region Member
        //Var
        protected IComplexVectorExpression sub;
        #endregion

        #region Init/Dispose
        protected SingleComplexVectorOperator(IComplexVectorExpression sub)
        {
            this.sub = sub;
        }
        #endregion

        #region ExpressionInfo Methods

        /// <summary>
        /// Replacing sub here changes what IsConstant, ConvertChilds, IsEqualTo and
        /// CollectVariables work on.
        /// </summary>
        public IComplexVectorExpression SubExpression { get { return sub; } set { sub = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        /// <summary>
        /// Constant exactly when sub is constant.
        /// </summary>
        public bool IsConstant { get { return sub.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        public void ConvertChilds(string conversionType)
        {
            // Passed by ref, so the conversion map may replace sub.
            ComplexVectorConversionMap.Convert(ref sub, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Exact runtime type, then sub against sub; the other instance's operand does the
        /// comparing.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                SingleComplexVectorOperator COp = exp as SingleComplexVectorOperator;
                if (COp.sub.IsEqualTo(sub))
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
            sub.CollectVariables(vars, deep);
        }
        #endregion
    }

    /// <summary>
    /// Holder for operators with a complex vector operand and a scalar expression operand.
    /// </summary>
    public abstract class ScalarComplexVectorOperator
    {
        #region Member
        //Var
        protected IComplexVectorExpression vector;
        protected IScalarExpression scalar;
        #endregion

        #region Init/Dispose
        protected ScalarComplexVectorOperator(IComplexVectorExpression vector, IScalarExpression scalar)
        {
            this.vector = vector;
            this.scalar = scalar;
        }
        #endregion

        #region ExpressionInfo Methods
        public IComplexVectorExpression ComplexVectorExpression { get { return vector; } set { vector = value; } }
        public IScalarExpression ScalarExpression { get { return scalar; } set { scalar = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        /// <summary>
        /// The vector is checked first; both must be constant.
        /// </summary>
        public bool IsConstant { get { return vector.IsConstant && scalar.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        /// <summary>
        /// The vector goes through ComplexVectorConversionMap and the scalar through
        /// ScalarConversionMap, both by ref.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            ComplexVectorConversionMap.Convert(ref vector, conversionType);
            ScalarConversionMap.Convert(ref scalar, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Exact type, then vector with vector and scalar with scalar; no crossed pairing.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ScalarComplexVectorOperator COp = exp as ScalarComplexVectorOperator;
                if (COp.vector.IsEqualTo(vector) && COp.scalar.IsEqualTo(scalar))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VariableManger Methods
        /// <summary>
        /// Unlike the other holders, this one visits the scalar before the vector.
        /// </summary>
        public void CollectVariables(VariableManager vars, bool deep)
        {
            scalar.CollectVariables(vars, deep);
            vector.CollectVariables(vars, deep);
        }

        #endregion
    }

    /// <summary>
    /// Holder for operators with a complex vector operand and a complex expression operand.
    /// </summary>
    public abstract class ComplexComplexVectorOperator
    {
        #region Member
        //Var
        protected IComplexVectorExpression vector;
        protected IComplexExpression complex;
        #endregion

        #region Init/Dispose
        protected ComplexComplexVectorOperator(IComplexVectorExpression vector, IComplexExpression complex)
        {
            this.vector = vector;
            this.complex = complex;
        }
        #endregion

        #region ExpressionInfo Methods
        public IComplexVectorExpression ComplexVectorExpression { get { return vector; } set { vector = value; } }
        public IComplexExpression ComplexExpression { get { return complex; } set { complex = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        /// <summary>
        /// Both operands must be constant; the vector is checked first.
        /// </summary>
        public bool IsConstant { get { return vector.IsConstant && complex.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        /// <summary>
        /// Converts the vector and then the complex, each through its own map by ref.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            ComplexVectorConversionMap.Convert(ref vector, conversionType);
            ComplexConversionMap.Convert(ref complex, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Exact type, then each operand against its counterpart of the same kind.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ComplexComplexVectorOperator COp = exp as ComplexComplexVectorOperator;
                if (COp.vector.IsEqualTo(vector) && COp.complex.IsEqualTo(complex))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VariableManger Methods
        /// <summary>
        /// Visits the vector, then the complex.
        /// </summary>
        public void CollectVariables(VariableManager vars, bool deep)
        {
            vector.CollectVariables(vars, deep);
            complex.CollectVariables(vars, deep);
        }

        #endregion

    }

    /// <summary>
    /// Three-operand holder: a complex vector, a scalar and a complex expression.
    /// </summary>
    public abstract class ScalarComplexComplexVectorOperator
    {
        #region Member
        //Var
        protected IComplexVectorExpression vector;
        protected IComplexExpression complex;
        protected IScalarExpression scalar;
        #endregion

        #region Init/Dispose
        /// <summary>
        /// The parameter order is vector, scalar, complex, while the fields are assigned vector,
        /// complex, scalar.
        /// </summary>
        protected ScalarComplexComplexVectorOperator(IComplexVectorExpression vector, IScalarExpression scalar, IComplexExpression complex)
        {
            this.vector = vector;
            this.complex = complex;
            this.scalar = scalar;
        }
        #endregion

        #region ExpressionInfo Methods
        public IComplexVectorExpression ComplexVectorExpression { get { return vector; } set { vector = value; } }
        public IComplexExpression ComplexExpression { get { return complex; } set { complex = value; } }
        public IScalarExpression ScalarExpression { get { return scalar; } set { scalar = value; } }
        public int Priority { get { return priority; } set { priority = value; } }
        /// <summary>
        /// All three must be constant, and the check stops at the first that is not.
        /// </summary>
        public bool IsConstant { get { return vector.IsConstant && scalar.IsConstant && complex.IsConstant; } }
        public virtual bool IsEntity { get { return false; } }
        private int priority;
        #endregion

        #region Convert
        /// <summary>
        /// Converts vector, complex, then scalar in that order, each by ref.
        /// </summary>
        public void ConvertChilds(string conversionType)
        {
            ComplexVectorConversionMap.Convert(ref vector, conversionType);
            ComplexConversionMap.Convert(ref complex, conversionType);
            ScalarConversionMap.Convert(ref scalar, conversionType);
        }
        #endregion

        #region Compare methods
        /// <summary>
        /// Exact type, then each of the three against its counterpart, with no crossed matches.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ScalarComplexComplexVectorOperator COp = exp as ScalarComplexComplexVectorOperator;
                if (COp.vector.IsEqualTo(vector) && COp.scalar.IsEqualTo(scalar) && COp.complex.IsEqualTo(complex))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region VariableManger Methods
        /// <summary>
        /// Visits vector, complex, then scalar.
        /// </summary>
        public void CollectVariables(VariableManager vars, bool deep)
        {
            vector.CollectVariables(vars, deep);
            complex.CollectVariables(vars, deep);
            scalar.CollectVariables(vars, deep);
        }
        #endregion
    }

}
