/*
 * Abstract base for expression nodes with four children: one complex vector and three complex
 * operands named first, middle and last. The children and a priority are kept in fields.
 * Constancy, conversion, equality and variable collection each visit the children in the fixed
 * order vector, first, middle, last. Nothing here evaluates the node; subclasses decide what it
 * computes.
 */
using System;
using System.Text;
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;
using jalritra.Lib.MathLib.Scalar.LinearAlgebra;


namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class TriComplexComplexVectorOperator
    {
        protected IComplexVectorExpression vector;
        protected IComplexExpression first;
        protected IComplexExpression middle;
        protected IComplexExpression last;
        private int priority;

        public IComplexVectorExpression ComplexVectorExpression { get { return vector; } set { vector = value; } }
        public IComplexExpression PreExpression { get { return first; } set { first = value; } }
        public IComplexExpression MiddleExpression { get { return middle; } set { middle = value; } }
        public IComplexExpression AfterExpression { get { return last; } set { last = value; } }
        public int Priority { get { return priority; } set { priority = value; } }

        public bool IsConstant
        {
            get
            {
                // Every one of the four children must be constant; a variable in any of them makes
                // the node non-constant.
                if (vector.IsConstant && first.IsConstant && middle.IsConstant && last.IsConstant) return true;
                return false;
            }
        }

        public virtual bool IsEntity { get { return false; } }

        protected TriComplexComplexVectorOperator(IComplexVectorExpression vector, IComplexExpression first, IComplexExpression middle, IComplexExpression last)
        {
            this.vector = vector;
            this.first = first;
            this.middle = middle;
            this.last = last;
        }

        public void ConvertChilds(string conversionType)
        {
            // The vector goes through the vector conversion map and the three complex operands
            // through the complex map. Each is passed by ref so it can be replaced in place.
            ComplexVectorConversionMap.Convert(ref vector, conversionType);
            ComplexConversionMap.Convert(ref first, conversionType);
            ComplexConversionMap.Convert(ref middle, conversionType);
            ComplexConversionMap.Convert(ref last, conversionType);
        }

        public virtual bool IsEqualTo(IExpression exp)
        {
            // Requires the same runtime type and pairwise equality of all four children by
            // position, so exchanging any two complex operands gives false.
            if (exp.GetType() == this.GetType())
            {
                TriComplexComplexVectorOperator other = exp as TriComplexComplexVectorOperator;
                if (other.vector.IsEqualTo(vector) && other.first.IsEqualTo(first) && other.middle.IsEqualTo(middle) && other.last.IsEqualTo(last)) { return true; }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            // All four subtrees add their variables to the one manager with the same deep flag.
            vector.CollectVariables(vars, deep);
            first.CollectVariables(vars, deep);
            middle.CollectVariables(vars, deep);
            last.CollectVariables(vars, deep);
        }
    }
}
