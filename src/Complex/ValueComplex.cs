namespace jalritra.Lib.MathLib.Complex
{
    /// <summary>
    /// Container object for a calculated complex number.
    /// </summary>
    public struct ValueComplex
    {
        public double Real;
        public double Imag;
    }
}
