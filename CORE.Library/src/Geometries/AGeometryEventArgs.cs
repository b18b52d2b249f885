/*
 * Event argument types that report a changed geometry. The abstract base holds the modified
 * geometry and an optional nested argument. A change inside a child geometry can be passed up
 * wrapped in its parent's argument, and followed through InnerModifiedGeometryEventArgs until that
 * returns null. Each subclass adds a modification kind. The curve and surface constructors that
 * take a nested argument set that kind to Inner.
 */
using System;
using System.Collections.Generic;

namespace CORE.Library.Geometries
{
	[Serializable()]
	public abstract class AGeometryEventArgs : EventArgs
	{
		AGeometry modGeom;
		AGeometryEventArgs innerEventArgs;

		/// <summary>
		/// Constructor.
		/// </summary>
		public AGeometryEventArgs(AGeometry modGeom)
		{
			this.modGeom = modGeom;
			// Null marks a change made directly to this geometry, with nothing nested beneath it.
			this.innerEventArgs = null;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public AGeometryEventArgs(AGeometry modGeom, AGeometryEventArgs innerEventArgs)
		{
			this.modGeom = modGeom;
			this.innerEventArgs = innerEventArgs;
		}

		public AGeometry ModifiedGeometry
		{
			get
			{
				return modGeom;
			}
		}

		/// <summary>
		/// Follow this chain down to reach the change at the innermost geometry; the chain ends
		/// where this returns null.
		/// </summary>
		public AGeometryEventArgs InnerModifiedGeometryEventArgs
		{
			get
			{
				return this.innerEventArgs;
			}
		}
	}

	public class PrimativeGeometryEventArgs : AGeometryEventArgs
	{
		PrimativeModificationType modType;

		public PrimativeGeometryEventArgs(AGeometry modGeom, PrimativeModificationType modType)
			: base(modGeom)
		{
			this.modType = modType;
		}

		public PrimativeGeometryEventArgs(AGeometry modGeom, AGeometryEventArgs innerEventArgs, PrimativeModificationType modType)
			: base(modGeom, innerEventArgs)
		{
			this.modType = modType;
		}

		public PrimativeModificationType ModificationType
		{
			get
			{
				return modType;
			}
		}
	}

	public class CurveGeometryEventArgs : AGeometryEventArgs
	{
		/// <summary>
		/// Type of the modification.
		/// </summary>
		CurveModificationType modType;

		IList<Vertex> oldVertices;

		IList<Vertex> newVertices;

		public CurveGeometryEventArgs(AGeometry modGeom, CurveModificationType modType)
			: base(modGeom)
		{
			this.modType = modType;
		}

		public CurveGeometryEventArgs(AGeometry modGeom, AGeometryEventArgs innerEventArgs)
			: base(modGeom, innerEventArgs)
		{
			// Wrapping another argument records the kind as Inner; the actual change is described
			// by the inner argument.
			this.modType = CurveModificationType.Inner;
		}

		public CurveGeometryEventArgs(AGeometry modGeom, CurveModificationType modType, List<Vertex> oldVertices, List<Vertex> newVertices) : base(modGeom)
		{
			this.modType = modType;

			this.oldVertices = oldVertices;
			this.newVertices = newVertices;
		}

		public CurveModificationType ModificationType
		{
			get
			{
				return modType;
			}
		}
	}

	public class SurfaceGeometryEventArgs : AGeometryEventArgs
	{
		/// <summary>
		/// Type of the modification.
		/// </summary>
		CurveModificationType modType;

		public SurfaceGeometryEventArgs(AGeometry modGeom, CurveModificationType modType)
			: base(modGeom)
		{
			this.modType = modType;
		}

		public SurfaceGeometryEventArgs(AGeometry modGeom, AGeometryEventArgs innerEventArgs)
			: base(modGeom, innerEventArgs)
		{
			// Same rule as the curve variant: a nested argument means the kind is Inner.
			this.modType = CurveModificationType.Inner;
		}

		public CurveModificationType ModificationType
		{
			get
			{
				return modType;
			}
		}
	}
}
