/*
 * Matrix type built from triple expressions, passing construction to ScalarMatrix and marked by
 * its attribute as a vector-type parsing object.
 */
using jalritra.Lib.MathLib.Core;
using jalritra.Lib.MathLib.Scalar.LinearAlgebra;
using jalritra.Lib.MathLib.Scalar.Vector;
using jalritra.Lib.MathLib.Parsing;

namespace jalritra.Lib.MathLib.Scalar.LinearAlgebra
{
	/// <summary>
	/// Сущность "Вектор"
	/// </summary>
	[ParsingObject(ParsingObjectType.Vector, 61)]
	public class ScalarMatrixByTriple : ScalarMatrix
	{
		public ScalarMatrixByTriple(ITripleExpression[] subs) : base(subs)
		{

		}

	}
}
