using jalritra.Lib.MathLib.Parsing;

namespace jalritra.Lib.MathLib.Core
{
    public interface IExpression
    {
        string StringExpression
        {
            get;
        }

        /// <summary>
        /// The interface declares both IsConstant and IsEntity. The simplifiers call Calculate only
        /// after IsEntity.
        /// </summary>
        bool IsConstant
        {
            get;
        }

        int Priority
        {
            get;
            set;
        }

        bool IsEntity
        {
            get;
        }

        /// <summary>
        /// Applies conversions of the given type to the child expressions.
        /// </summary>
        void ConvertChilds(string type);

        /// <summary>
        /// The conversion maps use this structural equality to match identical subtrees.
        /// </summary>
        bool IsEqualTo(IExpression exp);

        /// <summary>
        /// Adds the variables of this expression to vars; deep also adds those inside each
        /// variable's own expression.
        /// </summary>
        void CollectVariables(VariableManager vars, bool deep);
    }
}
