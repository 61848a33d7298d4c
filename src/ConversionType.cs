/*
 * Names the conversion kinds that map entries register for; Simplification is the only one.
 */
namespace jalritra.Lib.MathLib
{
    public enum ConversionType
    {
        Simplification
    }
}
