/*
 * An axis-aligned 2D rectangle that grows to enclose vertices, with X kept as U and Y as V; Z is
 * ignored. The empty and curve constructors start min at double.MaxValue and max at
 * double.MinValue, so the first AddPoint sets both corners to that point. Until a point is added,
 * Width and Height are infinite and IsContained returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CORE.Library.Geometries
{
	[Serializable()]
	public class BoundingFrame
	{
		UV min;
		UV max;

		public BoundingFrame()
		{
			min = new UV(double.MaxValue, double.MaxValue);
			max = new UV(double.MinValue, double.MinValue);
		}

		public BoundingFrame(UV min, UV max)
		{
			this.min = min;
			this.max = max;
		}

		public BoundingFrame(IEnumerable<ACurve> crvs)
		{
			min = new UV(double.MaxValue, double.MaxValue);
			max = new UV(double.MinValue, double.MinValue);

			foreach (ACurve crv in crvs)
			{
				foreach (Vertex v in crv.Points)
				{
					this.AddPoint(v);
				}
			}
		}

		/// <summary>
		/// Each axis is updated on its own, so the corners may come from different points; adding
		/// (1,5) then (3,2) gives min (1,2) and max (3,5).
		/// </summary>
		public void AddPoint(Vertex v)
		{
			if (min.U > v.X)
			{
				min.U = v.X;
			}
			if (min.V > v.Y)
			{
				min.V = v.Y;
			}

			if (max.U < v.X)
			{
				max.U = v.X;
			}

			if (max.V < v.Y)
			{
				max.V = v.Y;
			}
		}

		public void AddPoints(IEnumerable<Vertex> vs)
		{
			foreach (Vertex v in vs)
			{
				AddPoint(v);
			}
		}

		/// <summary>
		/// Moves every side out by val, so width and height each grow by 2*val; a negative val
		/// shrinks the frame.
		/// </summary>
		public void AddBuffer(double val)
		{
			min.U -= val;
			min.V -= val;
			max.U += val;
			max.V += val;
		}

		public bool IsContained(Vertex point)
		{
			return IsXContained(point.X) && IsYContained(point.Y);
		}

		public bool IsXContained(double val)
		{
			return val >= min.U && val <= max.U;
		}

		public bool IsYContained(double val)
		{
			return val >= min.V && val <= max.V;
		}

		public UV Min
		{
			get
			{
				return min;
			}
		}

		public UV Max
		{
			get
			{
				return max;
			}
		}

		/// <summary>
		/// U and V give the lower-left corner, not a size.
		/// </summary>
		public double U
		{
			get
			{
				return min.U;
			}
		}

		public double V
		{
			get
			{
				return min.V;
			}
		}

		public double Width
		{
			get
			{
				return Math.Abs(this.Min.U - this.Max.U);
			}
		}

		public double Height
		{
			get
			{
				return Math.Abs(this.Min.V - this.Max.V);
			}
		}

		public double Volume
		{
			get
			{
				return Width * Height;
			}
		}

		public void ConvertUnits(CORE.Library.Units.LinearUnit from, CORE.Library.Units.LinearUnit to)
		{
			if (from == to)
			{
				return;
			}

			// The factor for one unit is applied to both corners.
			double factor = CORE.Library.Units.Convert.Linear(1.0, from, to);

			this.min = new UV(this.min.U * factor, this.min.V * factor);
			this.max = new UV(this.max.U * factor, this.max.V * factor);
		}

	}
}
