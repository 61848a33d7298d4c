/*
 * Defines an exception type that adds no message, data or members of its own.
 */
using System;

namespace jalritra.Lib.MathLib.Scalar
{
    public class ExpressionVariableException : Exception
    {
        public ExpressionVariableException()
            : base()
        {
        }
    }
}
