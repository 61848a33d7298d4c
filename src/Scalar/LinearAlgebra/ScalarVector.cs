using jalritra.Lib.MathLib.Scalar.Matrix;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
    /// <summary>
    /// A vector of scalar expressions "[a,b,c]": the one-dimensional ScalarTopMatrix, read by a
    /// single index.
    /// </summary>
    public class ScalarVector : ScalarTopMatrix, IVectorExpression
    {
        public ScalarVector(IScalarExpression[] elements)
            : base(elements)
        {
        }

        public int Length
        {
            get { return this.Lengths[0]; }
        }

        public IScalarExpression this[int i]
        {
            get { return this[new int[] { i }]; }
        }
    }
}
