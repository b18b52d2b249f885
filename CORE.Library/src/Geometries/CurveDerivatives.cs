/*
 * Holds a curve's evaluated origin, passed to the base, together with the first to fourth
 * derivative vectors given to the constructor; it only stores them and returns them.
 */
using System;

namespace CORE.Library.Geometries
{
	[Serializable()]
	public class CurveDerivatives : ADerivatives
	{
		Vector firstDerivative;
		Vector secondDerivative;
		Vector thirdDerivative;
		Vector fourthDerivative;

		public CurveDerivatives(Vector origin, Vector firstDerivative, Vector secondDerivative, Vector thirdDerivative, Vector fourthDerivative)
			: base(origin)
		{
			this.firstDerivative = firstDerivative;
			this.secondDerivative = secondDerivative;
			this.thirdDerivative = thirdDerivative;
			this.fourthDerivative = fourthDerivative;
		}

		public Vector FirstDerivative
		{
			get { return firstDerivative; }
		}

		public Vector SecondDerivative
		{
			get { return secondDerivative; }
		}

		public Vector ThirdDerivative
		{
			get { return thirdDerivative; }
		}

		public Vector FourthDerivative
		{
			get { return fourthDerivative; }
		}
	}
}
