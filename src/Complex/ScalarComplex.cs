/*
 * Holds a complex expression as two separate scalar trees and passes each operation to both of
 * them. Calculate evaluates the two parts into a ValueComplex, and BasicSimplify builds a new node
 * from the simplified parts. Conversion and variable collection visit real, then imag.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib.Complex
{
    /// <summary>
    /// The complex number real + imag*i of two scalar expressions.
    /// </summary>
    public class ScalarComplex : IComplexExpression
    {
        private IScalarExpression real;
        private IScalarExpression imag;
        /// <summary>
        /// Stored for the Priority property; nothing in this class reads it.
        /// </summary>
        private int priority;

        public ScalarComplex(IScalarExpression real, IScalarExpression imag)
        {
            this.real = real;
            this.imag = imag;
        }

        public IScalarExpression Real
        {
            get { return this.real; }
        }

        public IScalarExpression Imag
        {
            get { return this.imag; }
        }

        public ValueComplex Calculate()
        {
            ValueComplex res;
            // res is a struct local, and C# needs both fields assigned before it is returned.
            res.Real = this.real.Calculate();
            res.Imag = this.imag.Calculate();
            return res;
        }

        public IComplexExpression BasicSimplify()
        {
            return new ScalarComplex(this.real.BasicSimplify(), this.imag.BasicSimplify());
        }

        public string StringExpression
        {
            // "+" is always written, so a real part 1 with an imaginary value -2 renders as
            // "(1+-2i)".
            get { return "(" + this.real.StringExpression + "+" + this.imag.StringExpression + "i)"; }
        }

        public bool IsConstant
        {
            get { return this.real.IsConstant && this.imag.IsConstant; }
        }

        public bool IsEntity
        {
            get { return false; }
        }

        public int Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }

        public void ConvertChilds(string conversionType)
        {
            // The fields are passed by ref so the map can replace either part with its rewritten
            // tree.
            ScalarConversionMap.Convert(ref this.real, conversionType);
            ScalarConversionMap.Convert(ref this.imag, conversionType);
        }

        public bool IsEqualTo(IExpression exp)
        {
            ScalarComplex other = exp as ScalarComplex;
            // Parts are compared by position; any other node type, even an operator with equal
            // parts, gives false.
            return other != null && other.real.IsEqualTo(this.real) && other.imag.IsEqualTo(this.imag);
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            this.real.CollectVariables(vars, deep);
            this.imag.CollectVariables(vars, deep);
        }
    }
}
