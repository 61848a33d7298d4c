using System;
using System.Collections.Generic;

namespace jalritra.Lib.MathLib.Scalar
{
    /// <summary>
    /// Applies the map entries of a conversion to a scalar expression, e.g.
    /// ScalarConversionMap.Convert(ref e, "Simplification").
    /// </summary>
    public class ScalarConversionMap
    {
        // every class of this library that carries a ConversionMapEntryAttribute, found once
        private static List<ScalarMapEntry> entries = new List<ScalarMapEntry>();
        private static List<ConversionMapEntryAttribute> attributes = new List<ConversionMapEntryAttribute>();

        static ScalarConversionMap()
        {
            foreach (Type t in typeof(ScalarConversionMap).Assembly.GetTypes())
            {
                object[] found = t.GetCustomAttributes(typeof(ConversionMapEntryAttribute), false);
                if (found.Length > 0 && typeof(ScalarMapEntry).IsAssignableFrom(t))
                {
                    entries.Add((ScalarMapEntry)Activator.CreateInstance(t));
                    attributes.Add((ConversionMapEntryAttribute)found[0]);
                }
            }
        }

        /// <summary>
        /// Converts the children first, then applies the entries registered for exp's exact type
        /// until none of them rewrites it any more.
        /// </summary>
        public static void Convert(ref IScalarExpression exp, string conversionType)
        {
            exp.ConvertChilds(conversionType);
            bool rewritten = true;
            while (rewritten)
            {
                rewritten = false;
                for (int k = 0; k < entries.Count && !rewritten; k++)
                {
                    if (attributes[k].ExpressionType == exp.GetType() && attributes[k].ConversionType.ToString() == conversionType)
                    {
                        rewritten = entries[k].ConvertTo(ref exp);
                    }
                }
            }
        }
    }
}
