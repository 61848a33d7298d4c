/*
 * Enumerates expression kinds, from scalar through object, with explicit integer values;
 * ParsingTypeAttribute pairs one of them with a dimension count.
 */
using System;
using System.Collections.Generic;

namespace jalritra.Lib.MathLib.Parsing
{
    public enum ParsingExpressionType
    {
        Scalar = 0,
        Vector = 1,
        Matrix = 2,
        Tensor = 3,
        List = 4,
        Relation = 5,
        Object = 6
    }
}
