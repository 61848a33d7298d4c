using jalritra.Lib.MathLib.Scalar;

namespace jalritra.Lib.MathLib
{
    /// <summary>
    /// One rewrite rule of a scalar conversion map.
    /// </summary>
    public abstract class ScalarMapEntry
    {
        /// <summary>
        /// Rewrites exp and returns true when the rule applies; otherwise leaves exp as it is.
        /// </summary>
        public abstract bool ConvertTo(ref IScalarExpression exp);
    }
}
