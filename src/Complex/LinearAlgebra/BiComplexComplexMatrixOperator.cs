/*
 * Abstract base for expression nodes built from one complex matrix operand and two complex
 * operands, called first and last. It holds the three children plus a settable priority. It
 * forwards constancy, conversion, equality and variable collection to every child, always in the
 * order matrix, first, last. What the node evaluates to is left to subclasses.
 */
using System;
using System.Text;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class BiComplexComplexMatrixOperator
    {
        protected IComplexMatrixExpression matrix;
        protected IComplexExpression first;
        protected IComplexExpression last;
        private int priority;


        public IComplexMatrixExpression ComplexMatrixExpression { get { return matrix; } set { matrix = value; } }
        public IComplexExpression PreExpression { get { return first; } set { first = value; } }
        public IComplexExpression AfterExpression { get { return last; } set { last = value; } }
        public int Priority { get { return priority; } set { priority = value; } }

        public bool IsConstant
        {
            get
            {
                // Constant only when all three children are constant; one variable child anywhere
                // makes the whole node non-constant.
                if (matrix.IsConstant && first.IsConstant && last.IsConstant) return true;
                return false;
            }
        }

        public virtual bool IsEntity { get { return false; } }

        protected BiComplexComplexMatrixOperator(IComplexMatrixExpression matrix, IComplexExpression first, IComplexExpression last)
        {
            this.matrix = matrix;
            this.first = first;
            this.last = last;
        }

        public void ConvertChilds(string conversionType)
        {
            // Each child goes by ref so the conversion map can swap in a replacement node; the
            // same conversionType is applied to all three.
            ComplexMatrixConversionMap.Convert(ref matrix, conversionType);
            ComplexConversionMap.Convert(ref first, conversionType);
            ComplexConversionMap.Convert(ref last, conversionType);
        }

        public virtual bool IsEqualTo(IExpression exp)
        {
            // The exact runtime type must match, so two different subclasses with identical
            // children never compare equal. Children are matched by position, so exchanging first
            // and last yields false.
            if (exp.GetType() == this.GetType())
            {
                BiComplexComplexMatrixOperator other = exp as BiComplexComplexMatrixOperator;
                if (other.matrix.IsEqualTo(matrix) && other.first.IsEqualTo(first) && other.last.IsEqualTo(last)) { return true; }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            // Every child receives the same collector and deep flag, so the variables of all three
            // subtrees end up in one manager.
            matrix.CollectVariables(vars, deep);
            first.CollectVariables(vars, deep);
            last.CollectVariables(vars, deep);
        }
    }
}
