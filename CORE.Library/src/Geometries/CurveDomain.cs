/*
 * Records a curve's parameter range as 0 to the curve's length at construction; IsInDomain
 * excludes both ends and narrows each side by buffer.
 */
using System;

namespace CORE.Library.Geometries
{
	[Serializable()]
	public class CurveDomain
	{
		double start;
		double end;

		public CurveDomain(ACurve crv)
		{
			start = 0.0;
			end = crv.Length;
		}

		public double Start
		{
			get
			{
				return start;
			}
		}

		public double End
		{
			get
			{
				return end;
			}
		}

		public bool IsInDomain(double param, double buffer = 0.0)
		{
			return Start + buffer < param && param < End - buffer;
		}

	}
}
