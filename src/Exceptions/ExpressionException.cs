using System;

namespace jalritra.Lib.MathLib.Exceptions
{
    /// <summary>
    /// Raised when an expression cannot do what is asked of it, such as differentiating a vector
    /// length.
    /// </summary>
    public class ExpressionException : Exception
    {
        public ExpressionException()
            : base()
        {
        }
    }
}
