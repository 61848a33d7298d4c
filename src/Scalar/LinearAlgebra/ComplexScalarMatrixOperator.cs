/*
 * Abstract base for nodes that mix a real matrix, one complex operand and one real scalar. The
 * three children and a priority live in fields, and each child type has its own conversion map.
 * Constancy, equality and variable collection visit all three children.
 * ComplexScalarMatrixToComplexMatrixOperator builds on it for complex-matrix results.
 */
using System;
using System.Text;
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Complex;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    public abstract class ComplexScalarMatrixOperator
    {
        protected IMatrixExpression matrix;
        protected IScalarExpression scalar;
        protected IComplexExpression complex;

        private int priority;

        public IMatrixExpression MatrixExpression { get { return matrix; } set { matrix = value; } }
        public IScalarExpression ScalarExpression { get { return scalar; } set { scalar = value; } }
        public IComplexExpression ComplexExpression { get { return complex; } set { complex = value; } }

        public int Priority { get { return priority; } set { priority = value; } }

        public bool IsConstant
        {
            get
            {
                // Constant only when the matrix, complex and scalar children are all constant.
                if (matrix.IsConstant && complex.IsConstant && scalar.IsConstant) return true;
                return false;
            }
        }

        public virtual bool IsEntity { get { return false; } }

        /// <summary>
        /// Parameters arrive as matrix, complex, scalar, and each is stored in the field of its own
        /// type, so the order of the assignments has no effect.
        /// </summary>
        protected ComplexScalarMatrixOperator(IMatrixExpression matrix, IComplexExpression complex, IScalarExpression scalar)
        {
            this.matrix = matrix;
            this.scalar = scalar;
            this.complex = complex;
        }

        public void ConvertChilds(string conversionType)
        {
            // Each child is converted by the map for its own kind, by ref so the map can replace
            // it.
            MatrixConversionMap.Convert(ref matrix, conversionType);
            ScalarConversionMap.Convert(ref scalar, conversionType);
            ComplexConversionMap.Convert(ref complex, conversionType);
        }

        public virtual bool IsEqualTo(IExpression exp)
        {
            // Requires an exact runtime type match, then compares each child with the other node's
            // child of the same kind. The three children have different types, so no swapped match
            // is attempted.
            if (exp.GetType() == this.GetType())
            {
                ComplexScalarMatrixOperator other = exp as ComplexScalarMatrixOperator;
                if (other.matrix.IsEqualTo(matrix) && other.complex.IsEqualTo(complex) && other.scalar.IsEqualTo(scalar)) { return true; }
            }
            return false;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            // Variables of the matrix, scalar and complex subtrees go into one manager with the
            // same deep flag.
            matrix.CollectVariables(vars, deep);
            scalar.CollectVariables(vars, deep);
            complex.CollectVariables(vars, deep);
        }
    }
}
