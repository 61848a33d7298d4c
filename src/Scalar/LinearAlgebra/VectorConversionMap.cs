namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// Conversion of a vector expression. No map entries exist for vectors, so only the children
    /// are converted.
    /// </summary>
    public class VectorConversionMap
    {
        public static void Convert(ref IVectorExpression exp, string conversionType)
        {
            exp.ConvertChilds(conversionType);
        }
    }
}
