/*
 * Declares a parseable expression object whose location is a three-component vector expression
 * that can be read and replaced.
 */
namespace jalritra.Lib.MathLib.Geometry
{
	using jalritra.Lib.MathLib.Core;
	using jalritra.Lib.MathLib.Parsing;
	using jalritra.Lib.MathLib.Scalar.Vector;
	using Scalar;
	using System;
	[ParsingType(ParsingExpressionType.Object, 3)]
	public interface IGeometryObject : IExpression
	{
		ITripleExpression Location
		{
			get;
			set;
		}
	}
}
