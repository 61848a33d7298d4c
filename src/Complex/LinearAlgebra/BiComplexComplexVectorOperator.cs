/*
 * Abstract base for expression nodes that combine one complex vector with two complex operands,
 * first and last. The three children and a priority are stored as fields. Constancy, conversion,
 * structural equality and variable collection each visit the vector, then first, then last.
 * Subclasses define the actual operation on top of this shared bookkeeping.
 */
using System;
using System.Text;
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.LinearAlgebra;


namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class BiComplexComplexVectorOperator
    {
        protected IComplexVectorExpression vector;
        protected IComplexExpression first;
        protected IComplexExpression last;
        private int priority;

        public IComplexVectorExpression ComplexVectorExpression { get { return vector; } set { vector = value; } }
        public IComplexExpression PreExpression { get { return first; } set { first = value; } }
        public IComplexExpression AfterExpression { get { return last; } set { last = value; } }
        public int Priority { get { return priority; } set { priority = value; } }

        public bool IsConstant
        {
            get
            {
                // A single non-constant child among the vector, first and last is enough to return
                // false.
                if (vector.IsConstant && first.IsConstant && last.IsConstant) return true;
                return false;
            }
        }

        public virtual bool IsEntity { get { return false; } }

        protected BiComplexComplexVectorOperator(IComplexVectorExpression vector, IComplexExpression first, IComplexExpression last)
        {
            this.vector = vector;
            this.first = first;
            this.last = last;
        }

        public void ConvertChilds(string conversionType)
        {
            // Conversion may replace a child, hence ref. The vector goes through the vector map
            // and both complex operands through the complex map.
            ComplexVectorConversionMap.Convert(ref vector, conversionType);
            ComplexConversionMap.Convert(ref first, conversionType);
            ComplexConversionMap.Convert(ref last, conversionType);
        }

        public virtual bool IsEqualTo(IExpression exp)
        {
            // Runtime types must be identical, and children are compared pairwise by position. An
            // operator with first and last exchanged is therefore not equal, and a null exp throws
            // on GetType.
            if (exp.GetType() == this.GetType())
            {
                BiComplexComplexVectorOperator other = exp as BiComplexComplexVectorOperator;
                if (other.vector.IsEqualTo(vector) && other.first.IsEqualTo(first) && other.last.IsEqualTo(last)) { return true; }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            // Gathers the variables of all three subtrees into one VariableManager, passing deep
            // through unchanged.
            vector.CollectVariables(vars, deep);
            first.CollectVariables(vars, deep);
            last.CollectVariables(vars, deep);
        }
    }
}
