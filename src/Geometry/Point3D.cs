namespace jalritra.Lib.MathLib.Geometry
{
	/// <summary>
	/// A point in 3D space, located by a vector expression.
	/// </summary>
	public class Point3D : IGeometryObject
	{
		// Foundation of a 3D point
		private Scalar.Vector.ITripleExpression location;
		
		// basic constructor
		public Point3D(Scalar.Vector.ITripleExpression location){ this.location = location;}

		// default constructor
		public Point3D()
		{
			// Vector3D() yields (1,1,1), so a default point is not the origin.
			location = new Scalar.Vector.Vector3D();
		}

		// core access is a vector
		public Scalar.Vector.ITripleExpression Location{get {return location;} set {location = value;} }
		
		#region IScalarObject Members

		// facility for parsing process to display
		public string StringExpression{get{return "Point3D(" + location.StringExpression + ")";}}
		
		// used for expression optimization
		public bool IsConstant{get{return location.IsConstant;}}
		
	
		// return the vector between this point and a parameter point	(point-this)
		public Scalar.Vector.ITripleExpression GetVectorToPoint(Point3D point)
		{
			// The vector points from this point to the argument, computed as point minus this.
			// With this at (1,1,1) and point at (4,5,1) it is (3,4,0).
			return new Scalar.Vector.VectorSubstraction(point.Location,this.location);
		}

		// return the distance as the absolute of the vector between the two points
		public Scalar.IScalarExpression GetDistanceOf(Point3D point)
		{
			// In that example the distance is 5. Swapping the two points only flips the vector, so
			// the length is the same.
			return new Scalar.Vector.VectorAbsolute( this.GetVectorToPoint(point));
		}

		
		// facility for expression generation (parser)
		private int priority;
		public int Priority {get {return priority; } set { priority = value;}}
		
		// facility for expression generation (parser)
		public bool IsEntity {get {return false;} }

		// the location converts its own children
		public void ConvertChilds(string conversionType){ location.ConvertChilds(conversionType); }

		public bool IsEqualTo(Core.IExpression exp)
		{
			Point3D other = exp as Point3D;
			return exp.GetType() == this.GetType() && other.location.IsEqualTo(location);
		}

		public void CollectVariables(Core.VariableManager vars, bool deep){ location.CollectVariables(vars, deep); }
        #endregion
    }
}
