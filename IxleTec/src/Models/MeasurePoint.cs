/*
 * Plain holder for a point with X, Y and Z coordinates and a string id; the default constructor
 * zeroes the coordinates and sets the id to empty, while the three-value constructor leaves the id
 * null.
 */
namespace IxleTec.Models
{
	/// <summary>
	/// Abstraction of a measurement point.
	/// </summary>
	public class MeasurePoint
	{
		private	double	_x;
		private	double	_y;
		private	double	_z;
		private string	_id;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public MeasurePoint()
		{
			_x		=	0;
			_y		=	0;
			_z		=	0;

			_id		=	"";
		}

		public MeasurePoint( double x, double y, double z )
		{
			_x		=	x;
			_y		=	y;
			_z		=	z;
		}

		public double X
		{
			get	{ return _x; }
			set { _x = value; }
		}

		public double Y
		{
			get	{ return _y; }
			set { _y = value; }
		}

		public double Z
		{
			get	{ return _z; }
			set { _z = value; }
		}

		public string Id
		{
			get	{ return _id; }
			set { _id = value; }
		}
	}
}
