using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib.Complex
{
    /// <summary>
    /// What the three operator bases below share: the result is one complex number built from
    /// Real and Imag.
    /// </summary>
    public abstract class ComplexToComplexOperator
    {
        private int priority;

        public int Priority { get { return priority; } set { priority = value; } }
        public virtual bool IsEntity { get { return false; } }

        #region IComplexExpression Methods
        public abstract IScalarExpression Real { get; }
        public abstract IScalarExpression Imag { get; }
        /// <summary>
        /// A new ScalarComplex is built on each access from the current Real and Imag.
        /// </summary>
        public virtual IComplexExpression ExpressionComplex { get { return new ScalarComplex(Real, Imag); } }
        public virtual ValueComplex Calculate()
        {
            return ExpressionComplex.Calculate();
        }
        public virtual IComplexExpression BasicSimplify()
        {
            return ExpressionComplex.BasicSimplify();
        }
        #endregion
    }

    /// <summary>
    /// Base for operators with one complex operand whose result is one complex number.
    /// </summary>
    public abstract class SingleComplexToComplexOperator : ComplexToComplexOperator
    {
        protected IComplexExpression sub;

        protected SingleComplexToComplexOperator(IComplexExpression sub)
        {
            this.sub = sub;
        }

        public bool IsConstant { get { return sub.IsConstant; } }

        public void ConvertChilds(string conversionType)
        {
            ComplexConversionMap.Convert(ref sub, conversionType);
        }

        /// <summary>
        /// Equality needs the exact same runtime type, so sec(z) never equals csc(z).
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                SingleComplexToComplexOperator other = exp as SingleComplexToComplexOperator;
                if (other.sub.IsEqualTo(sub)) { return true; }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            sub.CollectVariables(vars, deep);
        }
    }

    /// <summary>
    /// Base for operators over two complex operands whose result is one complex number.
    /// </summary>
    public abstract class BiComplexToComplexOperator : ComplexToComplexOperator
    {
        protected IComplexExpression first;
        protected IComplexExpression last;

        protected BiComplexToComplexOperator(IComplexExpression first, IComplexExpression last)
        {
            this.first = first;
            this.last = last;
        }

        public bool IsConstant { get { return first.IsConstant && last.IsConstant; } }

        public void ConvertChilds(string conversionType)
        {
            ComplexConversionMap.Convert(ref first, conversionType);
            ComplexConversionMap.Convert(ref last, conversionType);
        }

        /// <summary>
        /// Treats the operands as interchangeable: (a,b) equals (b,a). An order-sensitive
        /// subclass overrides this.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                BiComplexToComplexOperator other = exp as BiComplexToComplexOperator;
                if ((other.first.IsEqualTo(first) && other.last.IsEqualTo(last))
                    || (other.first.IsEqualTo(last) && other.last.IsEqualTo(first))) { return true; }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            first.CollectVariables(vars, deep);
            last.CollectVariables(vars, deep);
        }
    }

    /// <summary>
    /// Base for operators over a scalar and a complex operand, scalar first, whose result is one
    /// complex number.
    /// </summary>
    public abstract class ScalarComplexToComplexOperator : ComplexToComplexOperator
    {
        protected IScalarExpression scalar;
        protected IComplexExpression complex;

        protected ScalarComplexToComplexOperator(IScalarExpression scalar, IComplexExpression complex)
        {
            this.scalar = scalar;
            this.complex = complex;
        }

        public bool IsConstant { get { return scalar.IsConstant && complex.IsConstant; } }

        public void ConvertChilds(string conversionType)
        {
            ScalarConversionMap.Convert(ref scalar, conversionType);
            ComplexConversionMap.Convert(ref complex, conversionType);
        }

        /// <summary>
        /// The roles differ in kind, so each operand is compared with its counterpart only.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                ScalarComplexToComplexOperator other = exp as ScalarComplexToComplexOperator;
                if (other.scalar.IsEqualTo(scalar) && other.complex.IsEqualTo(complex)) { return true; }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            scalar.CollectVariables(vars, deep);
            complex.CollectVariables(vars, deep);
        }
    }
}
