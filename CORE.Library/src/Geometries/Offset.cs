/*
 * Four side distances compared field by field: Equals is true only when every side differs by less
 * than tolerance, which is 1e-7 unless given.
 */
using System;

namespace CORE.Library.Geometries
{
	[Serializable()]
	public class Offset
	{
		public double Top;
		public double Left;
		public double Right;
		public double Bottom;

		public bool Equals(Offset offset, double tolerance = 1e-7)
		{
			if (Math.Abs(this.Top - offset.Top) < tolerance &&
				Math.Abs(this.Left - offset.Left) < tolerance &&
				Math.Abs(this.Right - offset.Right) < tolerance &&
				Math.Abs(this.Bottom - offset.Bottom) < tolerance)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
