/*
 * Classifies what a parsed class stands for, from values and variables through operator forms and
 * brackets to containers. ParsingObjectAttribute carries one of these values, such as Function.
 */
using System;
using System.Collections.Generic;

namespace jalritra.Lib.MathLib.Parsing
{
    public enum ParsingObjectType
    {
        Value = 0,
        Variable = 1,
        InnerOperator = 2,
        OuterOperator = 3,
        PreOperator = 4,
        Function = 5,
        Parenthesis = 6,
        Tensor = 7,
        List = 8,
        Relation = 9,
        Seperator = 10,
        Complex = 11,
        Object = 12,
        Vector = 13,
        Matrix = 14
    }
}
