/*
 * Abstract base for binary operators on two complex matrices, first and last. It stores both
 * operands and a priority, and forwards constancy, conversion and variable collection to each
 * operand. Its equality check accepts the operands in either order, so subclasses that keep it
 * treat their operation as commutative.
 */
using System;
using System.Text;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Complex.LinearAlgebra
{
    public abstract class BiComplexMatrixOperator
    {
        protected IComplexMatrixExpression first;
        protected IComplexMatrixExpression last;
        private int priority;


        public IComplexMatrixExpression PreExpression { get { return first; } set { first = value; } }
        public IComplexMatrixExpression AfterExpression { get { return last; } set { last = value; } }
        public int Priority { get { return priority; } set { priority = value; } }

        public bool IsConstant
        {
            get
            {
                // Both operands must be constant; either one being variable makes the node
                // non-constant.
                if (first.IsConstant && last.IsConstant) return true;
                return false;
            }
        }

        public virtual bool IsEntity { get { return false; } }

        protected BiComplexMatrixOperator(IComplexMatrixExpression first, IComplexMatrixExpression last)
        {
            this.first = first;
            this.last = last;
        }

        public void ConvertChilds(string conversionType)
        {
            // Both operands are passed by ref so the matrix conversion map can replace them in
            // place.
            ComplexMatrixConversionMap.Convert(ref first, conversionType);
            ComplexMatrixConversionMap.Convert(ref last, conversionType);
        }

        public virtual bool IsEqualTo(IExpression exp)
        {
            if (exp.GetType() == this.GetType())
            {
                BiComplexMatrixOperator other = exp as BiComplexMatrixOperator;
                // The second alternative accepts swapped operands: A op B equals B op A here,
                // while A op C does not equal B op A. A subclass that needs order-sensitive
                // equality has to override this virtual method.
                if ((other.first.IsEqualTo(first) && other.last.IsEqualTo(last))
                    || (other.first.IsEqualTo(last) && other.last.IsEqualTo(first))) { return true; }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            // Variables of first and then last go into the same manager with the same deep flag.
            first.CollectVariables(vars, deep);
            last.CollectVariables(vars, deep);
        }
    }
}
