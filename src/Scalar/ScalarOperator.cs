/*
 * Two abstract bases for scalar operator nodes: one holds a single operand, the other an ordered
 * pair. Concrete operators add evaluation, printing, simplification and differentiation. From
 * these bases they get the recursive parts: converting operands, structural equality, variable
 * collection and constancy. Each of these walks down into the operands and combines their answers,
 * so one call at the root handles a whole tree.
 */
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// Base for operators with a single scalar operand.
    /// </summary>
    public abstract class SingleScalarOperator
    {
        // Fields
        protected IScalarExpression sub;
        private int priority;

        // Methods
        protected SingleScalarOperator(IScalarExpression sub)
        {
            this.sub = sub;
        }

        public void ConvertChilds(string conversionType)
        {
            // The field is passed by reference so the conversion map can replace the operand node
            // itself, not only change it. A rewritten child is stored straight back here.
            ScalarConversionMap.Convert(ref this.sub, conversionType);
        }

        public virtual bool IsEqualTo(IExpression exp)
        {
            // Equality needs exactly the same runtime type, so asinh(x) never equals atanh(x).
            if (exp.GetType() == this.GetType())
            {
                // The type check above guarantees that this cast is not null.
                SingleScalarOperator other = exp as SingleScalarOperator;
                if (other.sub.IsEqualTo(this.sub))
                {
                    return true;
                }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            this.sub.CollectVariables(vars, deep);
        }

        // Properties
        public bool IsConstant
        {
            // A node is constant exactly when its operand is; a variable anywhere below makes it
            // non-constant.
            get { return this.sub.IsConstant; }
        }

        public virtual bool IsEntity
        {
            // An operator node never reports itself as a plain number. A parent's BasicSimplify
            // folds only operands that have already simplified into values.
            get { return false; }
        }

        public IScalarExpression SubExpression
        {
            get { return this.sub; }
            set { this.sub = value; }
        }

        public int Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }
    }

    /// <summary>
    /// Base for operators over two scalars.
    /// </summary>
    public abstract class BiScalarOperator
    {
        // Fields
        protected IScalarExpression first;
        protected IScalarExpression last;
        private int priority;

        // Methods
        protected BiScalarOperator(IScalarExpression first, IScalarExpression last)
        {
            this.first = first;
            this.last = last;
        }

        public void ConvertChilds(string conversionType)
        {
            // Both operands are converted, first then last, and each is replaced in place when a
            // rule rewrites it.
            ScalarConversionMap.Convert(ref this.first, conversionType);
            ScalarConversionMap.Convert(ref this.last, conversionType);
        }

        /// <summary>
        /// Same runtime type and operands equal in order; an operation that commutes overrides
        /// this to accept them swapped too.
        /// </summary>
        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                BiScalarOperator other = exp as BiScalarOperator;
                // Operands are compared position by position, so (x-y) and (y-x) are unequal
                // unless a subclass overrides this.
                if (other.first.IsEqualTo(this.first) && other.last.IsEqualTo(this.last))
                {
                    return true;
                }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            this.first.CollectVariables(vars, deep);
            this.last.CollectVariables(vars, deep);
        }

        // Properties
        public bool IsConstant
        {
            // Both operands must be constant; one variable on either side makes the node
            // non-constant.
            get { return this.first.IsConstant && this.last.IsConstant; }
        }

        public virtual bool IsEntity
        {
            get { return false; }
        }

        public IScalarExpression PreExpression
        {
            get { return this.first; }
            set { this.first = value; }
        }

        public IScalarExpression AfterExpression
        {
            get { return this.last; }
            set { this.last = value; }
        }

        public int Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }
    }
}
