/*
 * Wraps one double as a leaf node. It is constant and an entity, it calculates and simplifies to
 * itself, it differentiates to zero, and it adds no variables. Zero, One and Two build constants
 * for other nodes' derivative and power trees.
 */
using System.Globalization;
using jalritra.Lib.MathLib.Core;

namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// A number, the only expression that is an entity.
    /// </summary>
    public class ScalarExpressionValue : IScalarExpression
    {
        private double value;
        private int priority;

        public ScalarExpressionValue(double value)
        {
            this.value = value;
        }

        // serveral static values, for ease of use; a fresh value is built on each access
        public static ScalarExpressionValue Zero
        {
            // Each access makes a new node, so setting Priority on one constant leaves the others
            // unchanged.
            get { return new ScalarExpressionValue(0); }
        }

        public static ScalarExpressionValue One
        {
            get { return new ScalarExpressionValue(1); }
        }

        public static ScalarExpressionValue Two
        {
            get { return new ScalarExpressionValue(2); }
        }

        public double Calculate()
        {
            return this.value;
        }

        public string StringExpression
        {
            // The invariant culture prints 1.5 with a dot in any locale.
            get { return this.value.ToString(CultureInfo.InvariantCulture); }
        }

        public bool IsConstant
        {
            get { return true; }
        }

        public bool IsEntity
        {
            get { return true; }
        }

        public int Priority
        {
            get { return this.priority; }
            set { this.priority = value; }
        }

        public IScalarExpression BasicSimplify()
        {
            // The node itself is returned, so simplified trees may share it with the original.
            return this;
        }

        public IScalarExpression Differentiate(ScalarExpressionVariable var)
        {
            return Zero;
        }

        public void ConvertChilds(string conversionType)
        {
            // A number has no children.
        }

        public bool IsEqualTo(IExpression exp)
        {
            ScalarExpressionValue other = exp as ScalarExpressionValue;
            // The doubles are compared exactly; a NaN value never equals another node, even one
            // holding NaN.
            return other != null && other.value == this.value;
        }

        public void CollectVariables(VariableManager vars, bool deep)
        {
        }
    }
}
