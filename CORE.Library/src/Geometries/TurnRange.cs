/*
 * Classifies the turn made at b on the path a, b, c. A vertical step from b to c is Up or Down by
 * height; otherwise the change in XY heading is placed into straight, backward, right or left
 * angle windows. The bounds are in radians, either given directly or built from one buffer around
 * 0 and pi.
 */
using System;
using CORE.Library.Units;

namespace CORE.Library.Geometries
{
	public struct TurnRange
	{
		private double rightTurnMin;
		private double rightTurnMax;
		private double leftTurnMin;
		private double leftTurnMax;
		private double downTurnMin;
		private double downTurnMax;
		private double upTurnMin;
		private double upTurnMax;

		public TurnRange(double rightTurnMin, double rightTurnMax,
                         double leftTurnMin, double leftTurnMax,
                         double downTurnMin, double downTurnMax,
                         double upTurnMin, double upTurnMax)
		{
			this.rightTurnMin = rightTurnMin;
			this.rightTurnMax = rightTurnMax;
			this.leftTurnMin = leftTurnMin;
			this.leftTurnMax = leftTurnMax;
			this.downTurnMin = downTurnMin;
			this.downTurnMax = downTurnMax;
			this.upTurnMin = upTurnMin;
			this.upTurnMax = upTurnMax;
		}

		/// <summary>
		/// With a buffer of 10 degrees (about 0.1745 rad) the right window is (0.1745, 2.967) and
		/// the left is (3.316, 6.109). Angles under 0.1745 or over 6.109 count as straight, and
		/// those between 2.967 and 3.316 as backward.
		/// </summary>
		public TurnRange(double buffer, bool rad)
		{
			if (!rad)
				buffer *= ConversionFactors.DegreesToRadians;
			this.rightTurnMin = buffer;
			this.rightTurnMax = Math.PI - buffer;
			this.leftTurnMin = Math.PI + buffer;
			this.leftTurnMax = 2.0 * Math.PI - buffer;
			this.upTurnMin = this.rightTurnMin;
			this.upTurnMax = this.rightTurnMax;
			this.downTurnMin = this.leftTurnMin;
			this.downTurnMax = this.leftTurnMax;
		}

		public TurnDirection GetTurnDirection(Vertex a, Vertex b, Vertex c, out double angle)
		{
			angle = 0;
			// A vertical first step gives None with angle 0, as does any angle landing exactly on
			// a window bound, since every window test is strict.
			if (!Utilities.ArePointsRelativelyVertical(a, b))
			{
				if (Utilities.ArePointsRelativelyVertical(b, c))
				{
					if (b.Z < c.Z)
						return TurnDirection.Up;
					else
						return TurnDirection.Down;
				}
                else
                {
                    var angle1 = Utilities.AngleBetweenPointsXYInRadians(b, a);
                    var angle2 = Utilities.AngleBetweenPointsXYInRadians(c, b);
                    // A heading change of pi/2 falls in the right window (0.1745, 2.967) of a
                    // 10-degree buffer, so it gives Right.
                    angle = Utilities.NormalizeAngle(angle2 - angle1);
					// The windows are tried in this order, so with overlapping custom bounds the
					// earlier test wins.
					if (IsInStraightTurnRange(angle))
						return TurnDirection.Straight;
					if (IsInBackwardTurnRange(angle))
						return TurnDirection.Backward;
					if (IsInRightwardTurnRange(angle))
						return TurnDirection.Right;
					if (IsInLeftwardTurnRange(angle))
						return TurnDirection.Left;
				}
			}
			return TurnDirection.None;
		}

		public bool IsInStraightTurnRange(double angle)
		{
			return (this.leftTurnMax < angle || angle < this.rightTurnMin);
		}

		public bool IsInBackwardTurnRange(double angle)
		{
			return (this.rightTurnMax < angle && angle < this.leftTurnMin);
		}

		public bool IsInRightwardTurnRange(double angle)
		{
			return (this.rightTurnMin < angle && angle < this.rightTurnMax);
		}

		public bool IsInLeftwardTurnRange(double angle)
		{
			return (this.leftTurnMin < angle && angle < this.leftTurnMax);
		}

		/// <summary>
		/// Swaps each pair (straight and backward, up and down, left and right); None and any other
		/// value give None.
		/// </summary>
		public static TurnDirection GetOppositeDirection(TurnDirection direction)
		{
			switch (direction)
			{
				case TurnDirection.Backward:
					return TurnDirection.Straight;
				case TurnDirection.Straight:
					return TurnDirection.Backward;
				case TurnDirection.Down:
					return TurnDirection.Up;
				case TurnDirection.Up:
					return TurnDirection.Down;
				case TurnDirection.Left:
					return TurnDirection.Right;
				case TurnDirection.Right:
					return TurnDirection.Left;
				default:
					return TurnDirection.None;
			}
		}

		public override string ToString()
		{
			string ret = string.Empty;
			ret += string.Format("Right Min {0}\n", this.rightTurnMin);
			ret += string.Format("Right Max {0}\n", this.rightTurnMax);
			ret += string.Format("Left Min {0}\n", this.leftTurnMin);
			ret += string.Format("Left Max {0}\n", this.leftTurnMax);
			ret += string.Format("Up Min {0}\n", this.upTurnMin);
			ret += string.Format("Up Max {0}\n", this.upTurnMax);
			ret += string.Format("Down Min{0}\n", this.downTurnMin);
			ret += string.Format("Down Max{0}", this.downTurnMax);
			return ret;
		}
	}
}
