namespace jalritra.Lib.MathLib.Complex
{
    /// <summary>
    /// Conversion of a complex expression. No map entries exist for complex expressions, so only
    /// the children are converted.
    /// </summary>
    public class ComplexConversionMap
    {
        public static void Convert(ref IComplexExpression exp, string conversionType)
        {
            exp.ConvertChilds(conversionType);
        }
    }
}
