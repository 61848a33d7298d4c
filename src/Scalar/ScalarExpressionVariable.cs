using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// A named variable whose value is the expression it is given; without one (null) it
    /// cannot be calculated.
    /// </summary>
    public class ScalarExpressionVariable : IScalarExpression
    {
        private string name;
        private IScalarExpression exp;
        private int priority;

        public ScalarExpressionVariable(string name, IScalarExpression exp)
        {
            this.name = name;
            this.exp = exp;
        }

        public string VariableName
        {
            get { return this.name; }
        }

        public double Calculate()
        {
            if (this.exp == null)
            {
                throw new ExpressionVariableException();
            }
            return this.exp.Calculate();
        }

        public string StringExpression
        {
            get { return this.name; }
        }

        public bool IsConstant
        {
            get { return false; }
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

        public IScalarExpression BasicSimplify()
        {
            return this;
        }

        /// <summary>
        /// Variables are told apart by name: d/dx of x is 1, of any other variable 0.
        /// </summary>
        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            if (var.VariableName == this.name)
            {
                return ScalarExpressionValue.One;
            }
            return ScalarExpressionValue.Zero;
        }

        public void ConvertChilds(string conversionType)
        {
            // The value of a variable is not a child of the expression it stands in.
        }

        public bool IsEqualTo(IExpression exp)
        {
            ScalarExpressionVariable other = exp as ScalarExpressionVariable;
            return other != null && other.name == this.name;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
            vars.AddVariable(this);
            if (deep && this.exp != null)
            {
                this.exp.CollectVariables(vars, deep);
            }
        }
    }
}
