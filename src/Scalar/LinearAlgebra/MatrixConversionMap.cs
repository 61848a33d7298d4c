namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// Conversion of a matrix expression. No map entries exist for matrices, so only the children
    /// are converted.
    /// </summary>
    public class MatrixConversionMap
    {
        public static void Convert(ref IMatrixExpression exp, string conversionType)
        {
            exp.ConvertChilds(conversionType);
        }
    }
}
