using System;

namespace jalritra.Lib.MathLib
{
    /// <summary>
    /// Registers a map entry for the exact expression type it rewrites and the conversion it
    /// belongs to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConversionMapEntryAttribute : System.Attribute
    {
        private Type expressionType;
        private ConversionType conversionType;

        public ConversionMapEntryAttribute(Type expressionType, ConversionType conversionType)
        {
            this.expressionType = expressionType;
            this.conversionType = conversionType;
        }

        public Type ExpressionType
        {
            get { return this.expressionType; }
        }

        public ConversionType ConversionType
        {
            get { return this.conversionType; }
        }
    }
}
