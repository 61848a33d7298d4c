/*
 * Marks an interface with the expression kind it represents and a dimension count. Both are fixed
 * by the constructor and exposed read-only, and the attribute can be placed only on interfaces.
 */
using System;

namespace jalritra.Lib.MathLib.Parsing
{
    [AttributeUsage(AttributeTargets.Interface)]
    public class ParsingTypeAttribute : System.Attribute
    {
        private ParsingExpressionType ttype;
        private int tdimensions;

        public ParsingTypeAttribute(ParsingExpressionType type, int dimensions)
        {
            this.ttype = type;
            this.tdimensions = dimensions;
        }

        public ParsingExpressionType Type
        {
            get { return this.ttype; }
        }

        public int Dimensions
        {
            get { return this.tdimensions; }
        }
    }
}
