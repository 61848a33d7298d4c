/*
 * Abstract base for nodes that combine a real vector, one complex operand and one real scalar. It
 * stores the three children and a priority, and converts each child through the map for its kind.
 * Constancy, equality and variable collection cover all three children.
 * ComplexScalarVectorToComplexVectorOperator derives from it for complex-vector results.
 */
using System;
using System.Text;
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Complex;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    public abstract class ComplexScalarVectorOperator
    {
        protected IVectorExpression vector;
        protected IScalarExpression scalar;
        protected IComplexExpression complex;

        private int priority;

        public IVectorExpression VectorExpression { get { return vector; } set { vector = value; } }
        public IScalarExpression ScalarExpression { get { return scalar; } set { scalar = value; } }
        public IComplexExpression ComplexExpression { get { return complex; } set { complex = value; } }

        public int Priority { get { return priority; } set { priority = value; } }

        public bool IsConstant
        {
            get
            {
                // Returns true only when the vector, complex and scalar children are all constant.
                if (vector.IsConstant && complex.IsConstant && scalar.IsConstant) { return true; }
                return false;
            }
        }

        public virtual bool IsEntity { get { return false; } }

        /// <summary>
        /// The constructor order is vector, complex, scalar, the same order in which the derived
        /// complex-vector operator forwards its arguments.
        /// </summary>
        protected ComplexScalarVectorOperator(IVectorExpression vector, IComplexExpression complex, IScalarExpression scalar)
        {
            this.vector = vector;
            this.scalar = scalar;
            this.complex = complex;
        }

        public void ConvertChilds(string conversionType)
        {
            // The vector, scalar and complex maps may each replace their child, so every field is
            // passed by ref.
            VectorConversionMap.Convert(ref vector, conversionType);
            ScalarConversionMap.Convert(ref scalar, conversionType);
            ComplexConversionMap.Convert(ref complex, conversionType);
        }

        public virtual bool IsEqualTo(IExpression exp)
        {
            // Requires the identical runtime type, then compares each child with the other node's
            // child of the same kind.
            if (exp.GetType() == this.GetType())
            {
                ComplexScalarVectorOperator other = exp as ComplexScalarVectorOperator;
                if (other.vector.IsEqualTo(vector) && other.complex.IsEqualTo(complex) && other.scalar.IsEqualTo(scalar)) { return true; }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            // All three subtrees report into the same VariableManager using the caller's deep
            // flag.
            vector.CollectVariables(vars, deep);
            scalar.CollectVariables(vars, deep);
            complex.CollectVariables(vars, deep);
        }
    }
}
